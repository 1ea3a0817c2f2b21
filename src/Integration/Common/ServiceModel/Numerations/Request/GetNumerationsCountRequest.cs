/*
 * Wraps a numerations filter for a count query, and its typed reply is
 * GetNumerationsCountResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.Numerations.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Numerations.Request
{
    [Serializable]
    public class GetNumerationsCountRequest : IReturn<GetNumerationsCountResponse>
    {
        public NumerationsFilter Filter { get; set; }

        /// <summary>
        /// Stores the filter unchanged, and null is accepted.
        /// </summary>
        public GetNumerationsCountRequest(NumerationsFilter filter) => Filter = filter;
    }
}
