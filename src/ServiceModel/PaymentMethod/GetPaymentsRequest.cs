/*
 * Request for the payments that match a PaymentsFilter. The filter is passed through as given,
 * null included.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentsRequest : IReturn<GetPaymentsResponse>
    {
        public PaymentsFilter Filter { get; set; }

        public GetPaymentsRequest(PaymentsFilter filter)
        {
            Filter = filter;
        }
    }
}
