/*
 * Request for rate totals over the rates that match a RatesFilter, answered with
 * GetSummaryRatesResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class GetSummaryRatesRequest : IReturn<GetSummaryRatesResponse>
    {
        public RatesFilter Filter { get; set; }

        public GetSummaryRatesRequest(RatesFilter filter)
        {
            Filter = filter;
        }
    }
}
