/*
 * Payload-free reply to the filter-based delete. Both constructors only forward their arguments to
 * ResponseModel: a bool, or an exception and code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class DeleteImportedBufferFromFilterResponse : ResponseModel
    {
        public DeleteImportedBufferFromFilterResponse(bool res) : base(res)
        {
        }

        public DeleteImportedBufferFromFilterResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
