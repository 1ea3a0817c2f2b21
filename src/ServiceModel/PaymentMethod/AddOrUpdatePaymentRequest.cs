/*
 * Request that carries one payment model to add or update. IReturn makes ServiceStack clients
 * expect AddOrUpdatePaymentResponse.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class AddOrUpdatePaymentRequest : IReturn<AddOrUpdatePaymentResponse>
    {
        public PaymentsModel PaymentsModel { get; set; }

        public AddOrUpdatePaymentRequest(PaymentsModel currModel)
        {
            PaymentsModel = currModel; 
        }
    }
}
