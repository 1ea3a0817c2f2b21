/*
 * Reply with a price group count.
 */
namespace Common.Service.ServiceModel.PriceGroups.Response
{
    [System.Serializable]
    public class GetPriceGroupsCountResponse : ServiceHelper.ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// Null maps to Count 0 and a false flag, so check the flag before trusting a 0.
        /// </summary>
        public GetPriceGroupsCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetPriceGroupsCountResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
