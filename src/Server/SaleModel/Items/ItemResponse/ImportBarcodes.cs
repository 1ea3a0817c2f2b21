/*
 * Outcome of a barcode import: no payload, only the boolean or the exception and code forwarded to
 * ResponseModel.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Items.Response
{
    [System.Serializable]
    public class ImportBarcodesResponse : ResponseModel
    {
        public ImportBarcodesResponse(bool res) : base(res)
        {
        }

        public ImportBarcodesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
