/*
 * Reply with rate totals: a count plus amounts to pay, already paid and overall, held as doubles.
 */
namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class GetSummaryRatesResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public int TotalRates { get; set; }
        public double TotalToPay { get; set; }
        public double TotalPaied { get; set; }
        public double Total { get; set; }

        /// <summary>
        /// The parameterless form is the same as passing true. The totals start at 0 until they are
        /// assigned.
        /// </summary>
        public GetSummaryRatesResponse() : base(true) { }
        public GetSummaryRatesResponse(bool res) : base(res) { }

        public GetSummaryRatesResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
