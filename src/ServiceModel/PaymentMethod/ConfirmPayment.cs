/*
 * Request and reply pair for confirming a payment. The request carries the payment model. The
 * reply holds a model and tells the base whether that model is non-null. The exception constructor
 * sets no model, so PaymentsModel stays null on that path.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class ConfirmedPaymentRequest : IReturn<ConfirmedPaymentResponse>
    {
        public PaymentsModel PaymentsModel { get; set; }

        public ConfirmedPaymentRequest(PaymentsModel currModel)
        {
            PaymentsModel = currModel; 
        }
    }

    [System.Serializable]
    public class ConfirmedPaymentResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PaymentsModel PaymentsModel { get; set; }

        public ConfirmedPaymentResponse(PaymentsModel currModel) : base(currModel != null)
        {
            PaymentsModel = currModel;
        }

        public ConfirmedPaymentResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
