/*
 * Reply to a payment add or update, holding the resulting payment model.
 */
using Common.Model;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class AddOrUpdatePaymentResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PaymentsModel PaymentsModel { get; set; }

        /// <summary>
        /// A null model passes false to the base. The exception constructor below leaves
        /// PaymentsModel null.
        /// </summary>
        public AddOrUpdatePaymentResponse(PaymentsModel currModel) : base(currModel != null)
        {
            PaymentsModel = currModel;
        }

        public AddOrUpdatePaymentResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
