/*
 * Request that lists the payment models to delete in one call. The matching reply holds only a
 * flag and returns no models.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class DeletePaymentsRequest : IReturn<DeletePaymentsResponse>
    {
        public PaymentsModel[] PaymentsModels { get; set; }

        public DeletePaymentsRequest(PaymentsModel[] currModels)
        {
            PaymentsModels = currModels; 
        }
    }
}
