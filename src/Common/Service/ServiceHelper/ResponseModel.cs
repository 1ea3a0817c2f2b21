/*
 * Base reply for service responses: a success flag plus a message code, text and parameters, with
 * the exception excluded from data-contract serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Common.Service.ServiceHelper
{
    [Serializable]
    public class ResponseModel
    {
        public bool Result { get; set; }

        public int MsgCode { get; set; }

        public string Message { get; set; }

        public string[] Params { get; set; }

        [IgnoreDataMember]
        public Exception Ex { get; set; }

        public ResponseModel(bool result)
        {
            Result = result;
        }

        public ResponseModel(ResponseModel res)
        {
            Result = res.Result;
            MsgCode = res.MsgCode;
            Message = res.Message;
            Params = res.Params;
            Ex = res.Ex;
        }

        public ResponseModel(Exception ex, int msgCode, params string[] param)
        {
            // The failure form always sets Result to false. A null ex leaves Message null, and
            // calling it without extra arguments gives Params an empty array.
            Result = false;
            Ex = ex;
            MsgCode = msgCode;
            Message = ex?.Message;
            Params = param;
        }
    }
}
