/*
 * Request for how many payment types match a PaymentTypeFilter. It is answered with a count
 * instead of rows.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentTypesCountRequest : IReturn<GetPaymentTypesCountResponse>
    {
        public PaymentTypeFilter Filter { get; set; }

        public GetPaymentTypesCountRequest(PaymentTypeFilter filter)
        {
            Filter = filter; 
        }
    }
}
