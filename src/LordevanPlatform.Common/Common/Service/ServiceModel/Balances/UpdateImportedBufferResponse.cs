/*
 * Reply with no data of its own. It forwards a bool, or an exception and an int code, to
 * ResponseModel.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class UpdateImportedBufferResponse: ResponseModel
    {
        public UpdateImportedBufferResponse(bool res) : base(res)
        {
        }

        public UpdateImportedBufferResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
