/*
 * Summary reply holding an integer entry count and a double total.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.AccountingLeadgerEntry
{
    [Serializable]
    public class GetSummaryAccountingLegerEntryResponse : ResponseModel
    {
        public int TotalAccountingLeadgerEntry { get; set; }
        public double Total { get; set; }
        /// <summary>
        /// Always passes true to the base; both totals start at 0 and must be set through the
        /// properties afterwards.
        /// </summary>
        public GetSummaryAccountingLegerEntryResponse() : base(true)
        {
        }
        public GetSummaryAccountingLegerEntryResponse(Exception ex, int code) : base(ex, code) { }
    }
}
