/*
 * Reports a numeration deletion as a boolean outcome, or as an exception with a code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Numerations.Response
{
    public class DeleteNumerationResponse : ResponseModel
    {
        public DeleteNumerationResponse(bool res) : base(res) { }
        public DeleteNumerationResponse(Exception ex, int code) : base(ex, code) { }
    }
}
