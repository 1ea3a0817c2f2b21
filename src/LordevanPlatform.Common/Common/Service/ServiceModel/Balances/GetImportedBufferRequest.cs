/*
 * ServiceStack request with an ImportModelFilter. IReturn names GetImportedBufferResponse as the
 * reply, and the constructor keeps the filter as given.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetImportedBufferRequest : IReturn<GetImportedBufferResponse>
    {
        public ImportModelFilter Filter { get; set; }

        public GetImportedBufferRequest(ImportModelFilter filter)
        {
            Filter = filter;
        }
    }
}
