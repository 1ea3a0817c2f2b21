/*
 * Builds the ServiceStack request whose typed reply is LogoutResponse, sending the user name
 * through Base64Encode and the numeric user ID as given.
 */
using Common.Helper.Extention;
using Common.Service.ServiceModel.Login.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Login.Request
{
    public class LogoutRequest : IReturn<LogoutResponse>
    {
        public string User { get; private set; } // The Base64-encoded user name
        public long UserID { get; set; }

        public LogoutRequest(string user, long userID)
        {
            User = user.Base64Encode();
            UserID = userID;
        }
    }
}
