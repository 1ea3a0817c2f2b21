/*
 * Reply that lists sell promos.
 */
using Common.Model;

namespace Common.Service.ServiceModel.SellPromo.Response
{
    [System.Serializable]
    public class GetSellPromoResponse : ServiceHelper.ResponseModel
    {
        public SellPromoModel[] SellPromoModels { get; set; }
        /// <summary>
        /// Only a null array gives the base false. An empty array is still true.
        /// </summary>
        public GetSellPromoResponse(SellPromoModel[] sellPromoModels) : base(sellPromoModels != null)
        {
            SellPromoModels = sellPromoModels;
        }

        public GetSellPromoResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
