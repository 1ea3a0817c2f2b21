/*
 * Reply to a single payment type lookup.
 */
using Common.Model;
using System;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetPaymentTypeResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PaymentTypesModel PaymentTypesModel { get; set; }

        /// <summary>
        /// The base flag follows whether a model was found. Null gives false and a null
        /// PaymentTypesModel.
        /// </summary>
        public GetPaymentTypeResponse(PaymentTypesModel currModel) : base(currModel != null)
        {
            PaymentTypesModel = currModel;
        }

        public GetPaymentTypeResponse(Exception ex, int code) : base(ex, code) { }
    }
}
