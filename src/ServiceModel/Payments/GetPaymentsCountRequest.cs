/*
 * Request for how many payments match a PaymentsFilter, answered with GetPaymentsCountResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentsCountRequest : IReturn<GetPaymentsCountResponse>
    {
        public PaymentsFilter Filter { get; set; }

        public GetPaymentsCountRequest(PaymentsFilter filter)
        {
            Filter = filter; 
        }
    }
}
