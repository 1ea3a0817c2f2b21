/*
 * Reply to an add or update of a payment method, carrying the resulting model or, on the error
 * path, an exception and code.
 */
using Common.Model;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class AddOrUpdatePaymentMethodResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PaymentMethodsModel PaymentMethodModel { get; set; }

        /// <summary>
        /// The base receives true only when a model is given, so a null model yields a false flag.
        /// </summary>
        public AddOrUpdatePaymentMethodResponse(PaymentMethodsModel currModel) : base(currModel != null)
        {
            PaymentMethodModel = currModel;
        }

        public AddOrUpdatePaymentMethodResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
