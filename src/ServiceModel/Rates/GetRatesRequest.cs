/*
 * Request for the rates that match a RatesFilter, answered with an array in GetRatesResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class GetRatesRequest : IReturn<GetRatesResponse>
    {
        public RatesFilter Filter { get; set; }

        public GetRatesRequest(RatesFilter filter)
        {
            Filter = filter;
        }
    }
}
