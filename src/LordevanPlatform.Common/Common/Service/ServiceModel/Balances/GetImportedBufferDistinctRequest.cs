/*
 * ServiceStack request with one ImportModelFilter, bound through IReturn to
 * GetImportedBufferDistinctResponse. The constructor stores the filter as passed.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetImportedBufferDistinctRequest : IReturn<GetImportedBufferDistinctResponse>
    {
        public ImportModelFilter Filter { get; set; }

        public GetImportedBufferDistinctRequest(ImportModelFilter filter)
        {
            Filter = filter;
        }
    }
}
