/*
 * Wraps a numerations filter for a list query, and ServiceStack clients get back a
 * GetNumerationsResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.Numerations.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Numerations.Request
{
    public class GetNumerationsRequest : IReturn<GetNumerationsResponse>
    {
        public NumerationsFilter Filter { get; set; }

        /// <summary>
        /// The filter is stored as given, including null.
        /// </summary>
        public GetNumerationsRequest(NumerationsFilter numerationsFilter)
        {
            Filter = numerationsFilter;
        }
    }
}
