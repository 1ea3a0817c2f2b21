/*
 * Reply to HeartbeatRequest: the success constructor carries a symmetric key and a CryptCallback
 * flag, while both exception constructors leave those two unset.
 */
using System;
using Common.Helper;
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.Login.Response
{
    [Serializable]
    public class HeartbeatResponse : ResponseModel
    {
        public string SymmetricKey { get; set; }

        public bool CryptCallback { get; set; }

        public HeartbeatResponse(string symmetricKey, bool cryptCallback) : base(true)
        {
            SymmetricKey = symmetricKey;
            CryptCallback = cryptCallback;
        }

        public HeartbeatResponse(Exception ex) : base(false)
        {
            Ex = ex;
        }

        /// <summary>
        /// Only this overload logs, and only when ex is not null; the message code and parameters
        /// go to the base unchanged.
        /// </summary>
        public HeartbeatResponse(Exception ex, int msgCode, params string[] param) : base(ex, msgCode, param)
        {
            if (ex != null)
            {
                Logger.Error(ex);
            }
        }
    }
}
