/*
 * Contract for a login request carrying the credentials, the client version and a subscription id.
 */
namespace StandardHelper.Models.Services.Interfaces
{
    public interface ILoginRequest
    {
        string Username { get; set; }
        string Password { get; set; }
        string ClientVersion { get; set; }
        string SubscriptionId { get; set; }
    }
}
