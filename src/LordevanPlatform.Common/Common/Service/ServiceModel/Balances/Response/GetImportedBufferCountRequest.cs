/*
 * ServiceStack request with an ImportModelFilter whose reply, through IReturn, is
 * GetImportedBufferCountResponse. The constructor stores the filter.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetImportedBufferCountRequest : IReturn<GetImportedBufferCountResponse>
    {
        public ImportModelFilter Filter { get; set; }

        public GetImportedBufferCountRequest(ImportModelFilter filter)
        {
            Filter = filter;
        }
    }
}
