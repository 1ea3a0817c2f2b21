/*
 * ServiceStack request carrying one ImportModelFilter. IReturn ties it to
 * DeleteImportedBufferFromFilterResponse, and the constructor stores the filter as given.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class DeleteImportedBufferFromFilterRequest : IReturn<DeleteImportedBufferFromFilterResponse>
    {
        public ImportModelFilter Filter { get; set; }

        public DeleteImportedBufferFromFilterRequest(ImportModelFilter filter)
        {
            Filter = filter;
        }
    }
}
