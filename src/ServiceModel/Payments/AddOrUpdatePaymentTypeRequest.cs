/*
 * Request that carries one payment type model to add or update. IReturn types it to
 * AddOrUpdatePaymentTypeResponse.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class AddOrUpdatePaymentTypeRequest : IReturn<AddOrUpdatePaymentTypeResponse>
    {
        public PaymentTypesModel PaymentTypesModel { get; set; }

        public AddOrUpdatePaymentTypeRequest(PaymentTypesModel currModel)
        {
            PaymentTypesModel = currModel; 
        }
    }
}
