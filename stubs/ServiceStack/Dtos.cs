// Replacement for the ServiceStack client (not served by NuGet), written from the project's callers:
// the built-in DTOs the project posts (Authenticate, GetPublicKey) and ResponseStatus.
// They travel as any other DTO: POST {baseUrl}json/reply/Authenticate, GET {baseUrl}json/reply/GetPublicKey
// (see ServiceClient.cs).
namespace ServiceStack
{
    /// <summary>Logs in with user name and password; the server answers an AuthenticateResponse and keeps a session.</summary>
    public class Authenticate : IReturn<AuthenticateResponse>
    {
        public string UserName { get; set; }
        public string Password { get; set; }
        public bool? RememberMe { get; set; }
    }

    public class AuthenticateResponse
    {
        public string UserId { get; set; }
        public string SessionId { get; set; }
        public string UserName { get; set; }
        public ResponseStatus ResponseStatus { get; set; }
    }

    public class ResponseStatus
    {
        public ResponseStatus()
        {
        }

        public ResponseStatus(string errorCode) : this(errorCode, null)
        {
        }

        public ResponseStatus(string errorCode, string message)
        {
            ErrorCode = errorCode;
            Message = message;
        }

        public string ErrorCode { get; set; }
        public string Message { get; set; }
    }

    /// <summary>Asks the server's RSA public key (the answer is the key as text).</summary>
    public class GetPublicKey : IReturn<string>
    {
    }
}
