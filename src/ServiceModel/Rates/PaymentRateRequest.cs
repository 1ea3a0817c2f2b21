/*
 * Request to pay one rate. It carries the rate model, a free-form payment info string and the
 * payment date.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class PaymentRateRequest : IReturn<PaymentRateResponse>
    {
        public RatesModel RatesModel { get; set; }
        public string PaymentInfo { get; set; }
        public DateTime DatePayment { get; set; }

        /// <summary>
        /// DatePayment is a value type, so it always holds a date. The model and the info string
        /// may be null.
        /// </summary>
        public PaymentRateRequest(RatesModel ratesModel, string paymentInfo, DateTime datePayment)
        {
            DatePayment = datePayment;
            RatesModel = ratesModel;
            PaymentInfo = paymentInfo;
        }
    }
}
