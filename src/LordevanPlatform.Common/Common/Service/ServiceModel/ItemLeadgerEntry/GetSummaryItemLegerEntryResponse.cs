/*
 * Summary reply holding an int entry count and a set of double totals. Nothing in the class
 * computes or checks these values, so the caller fills each one.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLeadgerEntry
{
    [Serializable]
    public class GetSummaryItemLegerEntryResponse:ResponseModel
    {
        public int TotalItemLeadgerEntry { get; set; }
        public double Total { get; set; }

        public double TotalPositiveAdjust { get; set; }
        public double TotalNegativeAdjust { get; set; }
        public double TotalBuy { get; set; }
        public double TotalSell { get; set; }
        public double TotalBuyReturned { get; set; }
        public double TotalSellReturned { get; set; }
        public double TotalSellReversal { get; set; }

        /// <summary>
        /// Passes true to ResponseModel unconditionally. Every total stays 0 until it is set
        /// through its setter after construction.
        /// </summary>
        public GetSummaryItemLegerEntryResponse() : base(true)
        {

        }

        public GetSummaryItemLegerEntryResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
