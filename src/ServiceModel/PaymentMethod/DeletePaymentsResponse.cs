/*
 * Reply to a payment deletion. It carries no data beyond the flag or the exception handed to the
 * base.
 */
using Common.Model;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class DeletePaymentsResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public DeletePaymentsResponse(bool res) : base(res) { }

        public DeletePaymentsResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
