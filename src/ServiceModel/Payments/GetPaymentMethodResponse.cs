/*
 * Reply to a single payment method lookup. The model is exposed as PayemMethod.
 */
using Common.Model;
using System;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentMethodResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PaymentMethodsModel PayemMethod { get; set; }

        /// <summary>
        /// A null model gives the base false, and PayemMethod stays null. The exception constructor
        /// also leaves it null.
        /// </summary>
        public GetPaymentMethodResponse(PaymentMethodsModel currModel) : base(currModel != null)
        {
            PayemMethod = currModel;
        }

        public GetPaymentMethodResponse(Exception ex, int code) : base(ex, code) { }
    }
}
