/*
 * Request whose typed reply is HeartbeatResponse; the user name goes through Base64Encode as in
 * LoginRequest, while the subscription ID is kept as given.
 */
using Common.Helper.Extention;
using Common.Service.ServiceModel.Login.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Login.Request
{
    public class HeartbeatRequest : IReturn<HeartbeatResponse>
    {
        public string Username { get; private set; }
        public string SubscriptionId { get; private set; }
        /// <summary>
        /// Stays false unless the caller passes true.
        /// </summary>
        public bool Reset { get; set; }

        public HeartbeatRequest(string username, string subscriptionId, bool reset = false)
        {
            Username = username.Base64Encode();
            SubscriptionId = subscriptionId;
            Reset = reset;
        }
    }
}
