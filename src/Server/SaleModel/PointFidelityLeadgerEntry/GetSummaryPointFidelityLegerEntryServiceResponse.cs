/*
 * Holds aggregate totals for fidelity point ledger entries, with the remaining balance derived
 * from the stored totals.
 */
using System;
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.PointFidelityLeadgerEntry
{
    [System.Serializable]
    public class GetSummaryPointFidelityLegerEntryResponse : ResponseModel
    {
        public int TotalPointFidelityLeadgerEntry { get; set; }
        public double TotalPoint { get; set; }
        public double TotalPositiveAdjust { get; set; }
        public double TotalNegativeAdjust { get; set; }
        public double TotalCollected { get; set; }
        public double TotalConsuming { get; set; }
        public double TotalExpired { get; set; }
        /// <summary>
        /// Computed on every read and not stored; e.g. adjust +10, collected 50, adjust -5,
        /// consumed 20, expired 3 gives 10 + 50 - 5 - 20 - 3 = 32. TotalPoint does not enter the
        /// sum.
        /// </summary>
        public double TotalRemains => TotalPositiveAdjust + TotalCollected - TotalNegativeAdjust - TotalConsuming - TotalExpired;
        /// <summary>
        /// This constructor always passes true; the totals start at 0 and must be set through the
        /// properties afterwards.
        /// </summary>
        public GetSummaryPointFidelityLegerEntryResponse() : base(true)
        {
        }

        public GetSummaryPointFidelityLegerEntryResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
