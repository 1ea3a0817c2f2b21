/*
 * Reply with a payment type count.
 */
namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentTypesCountResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// A null count becomes 0 with a false flag. A real 0 and a missing count differ only in
        /// that flag.
        /// </summary>
        public GetPaymentTypesCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetPaymentTypesCountResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
