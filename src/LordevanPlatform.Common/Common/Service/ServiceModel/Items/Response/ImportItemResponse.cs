/*
 * Payload-free reply that forwards a bool, or an exception and an int code, to ResponseModel.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [Serializable]
    public class ImportItemResponse : ResponseModel
    {
        public ImportItemResponse(bool res) : base(res)
        {
        }

        public ImportItemResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
