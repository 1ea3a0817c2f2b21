/*
 * Reply with payment totals: a count plus open, closed and overall amounts held as doubles.
 */
using Common.Model;
using System;

namespace Common.Service.ServiceModel.PaymentMethod
{
    [System.Serializable]
    public class GetSummaryPaymentsResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public int TotalPayments { get; set; }
        public double TotalOpenPayment { get; set; }
        public double TotalClosedPayment { get; set; }
        public double Total { get; set; }

        /// <summary>
        /// The totals are not set here. They stay 0 until the caller assigns them after
        /// construction, so a bare new GetSummaryPaymentsResponse(true) reports all zeros.
        /// </summary>
        public GetSummaryPaymentsResponse(bool res) : base(res) { }

        public GetSummaryPaymentsResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
