/*
 * Reply that lists the payments matching a filter.
 */
using Common.Model;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentsResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PaymentsModel[] PaymentsModels { get; set; }

        /// <summary>
        /// Only a null array gives the base false. An empty array still counts as true, with zero
        /// rows.
        /// </summary>
        public GetPaymentsResponse(PaymentsModel[] currModels) : base(currModels != null)
        {
            PaymentsModels = currModels;
        }

        public GetPaymentsResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
