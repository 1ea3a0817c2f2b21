/*
 * Reply to LogoutRequest: the bool constructor hands the outcome straight to the base, and the
 * exception overload also logs any non-null exception.
 */
using System;
using Common.Helper;
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.Login.Response
{
    [Serializable]
    public class LogoutResponse : ResponseModel
    {
        public LogoutResponse(bool res) : base(res)
        {
        }

        public LogoutResponse(Exception ex, int msgCode, params string[] param) : base(ex, msgCode, param)
        {
            if (ex != null)
            {
                Logger.Error(ex);
            }
        }
    }
}
