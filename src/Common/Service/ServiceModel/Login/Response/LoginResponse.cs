/*
 * Reply to LoginRequest: the token constructor reads the key and database details from server-wide
 * state at the moment it runs, while the exception constructors leave them null.
 */
using Common.GlobalProperties;
using Common.Helper;
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Login.Response
{
    public class LoginResponse : ResponseModel
    {
        public TokenModel Token { get; set; }
        public string SymmetricKey { get; set; }
        public string ServerDbName { get; set; }
        public string ServerDbAddress { get; set; }

        public LoginResponse(Exception ex) : base(false)
        {
            Ex = ex;
        }

        public LoginResponse(TokenModel token): base(true)
        {
            Token = token;
            SymmetricKey = GlobalServerProperty.Instance().SymmetricKey;
            ServerDbName = GlobalStaticMethods.ServerDbName;
            var serverAddress = GlobalServerProperty.Instance().ServerAddress;
            // An address that IsLocalDbAddress accepts is replaced by null, so only a non-local
            // address is sent back.
            ServerDbAddress = GlobalStaticMethods.IsLocalDbAddress(serverAddress) ? null : serverAddress;
        }

        /// <summary>
        /// Logs ex only when it is not null, after the base has taken the code and parameters.
        /// </summary>
        public LoginResponse(Exception ex, int msgCode, params string[] param) : base(ex, msgCode, param)
        {
            if (ex != null)
            {
                Logger.Error(ex);
            }
        }
    }
}
