/*
 * Reply with a payment count.
 */
namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentsCountResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// For null, Count is 0 and the base gets false. For example, 7 gives Count 7 and true.
        /// </summary>
        public GetPaymentsCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetPaymentsCountResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
