/*
 * Request for payment totals over the payments that match a PaymentsFilter. It is answered with
 * GetSummaryPaymentsResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetSummaryPaymentsRequest : IReturn<GetSummaryPaymentsResponse>
    {
        public PaymentsFilter Filter { get; set; }

        public GetSummaryPaymentsRequest(PaymentsFilter filter)
        {
            Filter = filter;
        }
    }
}
