/*
 * Reply to a single-payment lookup.
 */
using Common.Model;
using System;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PaymentsModel PaymentsModel { get; set; }

        /// <summary>
        /// A lookup that found nothing passes null here. That gives the base a false flag and
        /// leaves PaymentsModel null.
        /// </summary>
        public GetPaymentResponse(PaymentsModel currModel) : base(currModel != null)
        {
            PaymentsModel = currModel;
        }

        public GetPaymentResponse(Exception ex, int code) : base(ex, code) { }
    }
}
