/*
 * Request that wraps one payment method model for an add or update. IReturn ties it to
 * AddOrUpdatePaymentMethodResponse, so ServiceStack typed clients get that type back.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class AddOrUpdatePaymentMethodRequest : IReturn<AddOrUpdatePaymentMethodResponse>
    {
        public PaymentMethodsModel PaymentMethodModel { get; set; }

        public AddOrUpdatePaymentMethodRequest(PaymentMethodsModel currModel)
        {
            PaymentMethodModel = currModel; 
        }
    }
}
