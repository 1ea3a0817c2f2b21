/*
 * Reply with a rate count.
 */
namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class GetRatesCountResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// A null count becomes 0 with a false flag. A value of 3 gives Count 3 and true.
        /// </summary>
        public GetRatesCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetRatesCountResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
