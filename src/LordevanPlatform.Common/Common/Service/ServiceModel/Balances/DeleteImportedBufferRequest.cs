/*
 * ServiceStack request carrying an array of long ids, stored as given, with
 * DeleteImportedBufferResponse as its declared reply.
 */
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class DeleteImportedBufferRequest : IReturn<DeleteImportedBufferResponse>
    {
        public long[] IdsToDel { get; set; }

        public DeleteImportedBufferRequest(long[] idsToDel)
        {
            IdsToDel = idsToDel;
        }
    }
}
