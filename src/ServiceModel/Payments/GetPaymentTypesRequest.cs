/*
 * Request for the payment types that match a PaymentTypeFilter, answered with an array in
 * GetPaymentTypesResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentTypesRequest : IReturn<GetPaymentTypesResponse>
    {
        public PaymentTypeFilter Filter { get; set; }

        public GetPaymentTypesRequest(PaymentTypeFilter filter)
        {
            Filter = filter;
        }
    }
}
