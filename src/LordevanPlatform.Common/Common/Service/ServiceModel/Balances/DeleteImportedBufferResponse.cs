/*
 * Reply to DeleteImportedBufferRequest that holds no data. It passes a bool, or an exception with
 * an int code, to ResponseModel.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class DeleteImportedBufferResponse: ResponseModel
    {
        public DeleteImportedBufferResponse(bool res) : base(res)
        {
        }

        public DeleteImportedBufferResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
