/*
 * Summary reply holding an integer payment count and a double total.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetSummaryPaymentsLegerEntryResponse : ResponseModel
    {
        public int TotalPayments { get; set; }
        public double Total { get; set; }
        /// <summary>
        /// Always passes true to the base; TotalPayments and Total start at 0 until set through
        /// their properties.
        /// </summary>
        public GetSummaryPaymentsLegerEntryResponse() : base(true)
        {
        }
        public GetSummaryPaymentsLegerEntryResponse(Exception ex, int code) : base(ex, code) { }
    }
}
