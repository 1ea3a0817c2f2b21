/*
 * Request for the sell promos that match a SellPromoFilter, answered with an array in
 * GetSellPromoResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.SellPromo.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.SellPromo.Request
{
    [System.Serializable]
    public class GetSellPromoRequest : IReturn<GetSellPromoResponse>
    {
        public SellPromoFilter Filter { get; set; }

        public GetSellPromoRequest(SellPromoFilter sellPromoFilter)
        {
            Filter = sellPromoFilter;
        }
    }
}
