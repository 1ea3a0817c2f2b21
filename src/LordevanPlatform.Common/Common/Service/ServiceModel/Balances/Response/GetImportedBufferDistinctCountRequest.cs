/*
 * ServiceStack request with an ImportModelFilter, bound through IReturn to
 * GetImportedBufferDistinctCountResponse. The constructor stores the filter unchanged.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetImportedBufferDistinctCountRequest : IReturn<GetImportedBufferDistinctCountResponse>
    {
        public ImportModelFilter Filter { get; set; }

        public GetImportedBufferDistinctCountRequest(ImportModelFilter filter)
        {
            Filter = filter;
        }
    }
}
