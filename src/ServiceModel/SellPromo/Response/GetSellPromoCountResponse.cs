/*
 * Reply with a sell promo count.
 */
namespace Common.Service.ServiceModel.SellPromo.Response
{
    [System.Serializable]
    public class GetSellPromoCountResponse : ServiceHelper.ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// Null maps to Count 0 with a false flag, so a 0 has to be read together with that flag.
        /// </summary>
        public GetSellPromoCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetSellPromoCountResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
