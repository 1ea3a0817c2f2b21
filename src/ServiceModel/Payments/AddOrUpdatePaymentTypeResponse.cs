/*
 * Reply to a payment type add or update, holding the resulting model.
 */
using Common.Model;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class AddOrUpdatePaymentTypeResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PaymentTypesModel PaymentTypesModel { get; set; }

        /// <summary>
        /// The base flag is true only for a non-null model. The exception path leaves
        /// PaymentTypesModel null.
        /// </summary>
        public AddOrUpdatePaymentTypeResponse(PaymentTypesModel currModel) : base(currModel != null)
        {
            PaymentTypesModel = currModel;
        }

        public AddOrUpdatePaymentTypeResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
