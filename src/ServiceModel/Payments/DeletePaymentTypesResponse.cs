/*
 * Reply to a payment type deletion with no payload. The outcome lives entirely in the base
 * ResponseModel.
 */
using Common.Model;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class DeletePaymentTypesResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public DeletePaymentTypesResponse(bool res) : base(res) { }

        public DeletePaymentTypesResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
