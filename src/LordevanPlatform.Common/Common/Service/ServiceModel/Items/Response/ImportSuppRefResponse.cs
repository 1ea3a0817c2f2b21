/*
 * Reply with no data of its own. It forwards a bool, or an exception and an int code, to
 * ResponseModel.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [Serializable]
    public class ImportSuppRefResponse : ResponseModel
    {
        public ImportSuppRefResponse(bool res) : base(res)
        {
        }

        public ImportSuppRefResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
