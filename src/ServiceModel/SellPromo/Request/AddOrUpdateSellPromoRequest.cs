/*
 * Request that carries one sell promo model to add or update, answered with
 * AddOrUpdateSellPromoResponse from the Response namespace.
 */
using Common.Model;
using Common.Service.ServiceModel.SellPromo.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.SellPromo.Request
{
    [System.Serializable]
    public class AddOrUpdateSellPromoRequest : IReturn<AddOrUpdateSellPromoResponse>
    {
        public SellPromoModel SellPromoModel { get; set; }

        public AddOrUpdateSellPromoRequest(SellPromoModel sellPromoModel)
        {
            SellPromoModel = sellPromoModel;
        }
    }
}
