/*
 * Reply to a sell promo add or update, holding the resulting model.
 */
using Common.Model;

namespace Common.Service.ServiceModel.SellPromo.Response
{
    [System.Serializable]
    public class AddOrUpdateSellPromoResponse : ServiceHelper.ResponseModel
    {
        public SellPromoModel SellPromoModel { get; set; }

        /// <summary>
        /// A null model passes false to the base. The exception constructor leaves SellPromoModel
        /// null.
        /// </summary>
        public AddOrUpdateSellPromoResponse(SellPromoModel sellPromoModel) : base(sellPromoModel != null)
        {
            SellPromoModel = sellPromoModel;
        }

        public AddOrUpdateSellPromoResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
