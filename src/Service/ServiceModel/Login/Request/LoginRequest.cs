/*
 * Request whose typed reply is LoginResponse and which also implements ILoginRequest; user name
 * and password both go through Base64Encode, while version, subscription, IP and client type are
 * stored as given.
 */
using Common.Enum;
using Common.Helper.Extention;
using Common.Service.ServiceModel.Login.Response;
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;

namespace Common.Service.ServiceModel.Login.Request
{
    public class LoginRequest : IReturn<LoginResponse>, ILoginRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string ClientVersion { get; set; }
        public string SubscriptionId { get; set; }
        /// <summary>
        /// Renaming this public property would change the name it is serialized under.
        /// </summary>
        public string IpAddrss { get; set; }

        public ClientType ClientType { get; set; }

        public LoginRequest(string username, string password, string clientVersion, string subscriptionId, string ipAddress, ClientType clientType)
        {
            Username = username.Base64Encode();
            Password = password.Base64Encode();
            ClientVersion = clientVersion;
            SubscriptionId = subscriptionId;
            IpAddrss = ipAddress;
            ClientType = clientType;
        }
    }
}
