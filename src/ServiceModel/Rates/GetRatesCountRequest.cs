/*
 * Request for how many rates match a RatesFilter, answered with GetRatesCountResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Rates
{
    [System.Serializable]
    public class GetRatesCountRequest : IReturn<GetRatesCountResponse>
    {
        public RatesFilter Filter { get; set; }

        public GetRatesCountRequest(RatesFilter filter)
        {
            Filter = filter; 
        }
    }
}
