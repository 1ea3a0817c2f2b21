// Replacement for the ServiceStack client (not served by NuGet), written from the project's callers:
// GetEncryptedClient. The real ServiceStack wraps each request in an EncryptedMessage (AES key sealed with
// the server's RSA public key). This replacement does not encrypt: the returned IEncryptedClient keeps the
// server's public key and posts every request in clear through the JsonServiceClient it wraps (same wire
// format, see ServiceClient.cs).
namespace ServiceStack
{
    public static class EncryptedClientExtensions
    {
        public static IEncryptedClient GetEncryptedClient(this JsonServiceClient client, string serverPublicKeyXml)
        {
            if (client == null) throw new ArgumentNullException(nameof(client));
            if (string.IsNullOrEmpty(serverPublicKeyXml)) throw new ArgumentNullException(nameof(serverPublicKeyXml));
            return new EncryptedServiceClient(client, serverPublicKeyXml);
        }
    }

    internal sealed class EncryptedServiceClient : IEncryptedClient
    {
        public EncryptedServiceClient(JsonServiceClient client, string serverPublicKeyXml)
        {
            Client = client;
            ServerPublicKeyXml = serverPublicKeyXml;
        }

        public string ServerPublicKeyXml { get; }

        public JsonServiceClient Client { get; }

        public TResponse Post<TResponse>(IReturn<TResponse> requestDto) => Client.Post(requestDto);

        public TResponse Post<TResponse>(object requestDto) => Client.Post<TResponse>(requestDto);

        public TResponse Get<TResponse>(IReturn<TResponse> requestDto) => Client.Get(requestDto);

        public TResponse Get<TResponse>(object requestDto) => Client.Get<TResponse>(requestDto);
    }
}
