/*
 * Starts one server on a free loopback port, connects and logs in one client, and shuts both down
 * when xUnit disposes the fixture. The collection definition at the end makes every class marked
 * with the server collection share this single instance.
 */
using System.Net;
using System.Net.Sockets;
using Client.Services;
using Common.GlobalProperties;
using CR_ClientManagerService;
using Xunit;

namespace Tests
{
    /// <summary>The NERP server stand-in on a free loopback port, and a client connected and logged in to it.</summary>
    public class ServerFixture : IDisposable
    {
        public const string User = "admin";
        public const string Password = "secret";

        public NerpServer.Server Server { get; }
        public int Port { get; }
        public ClientManagerService Manager { get; }
        public Service Service { get; }

        public ServerFixture()
        {
            // Binding to port 0 makes the operating system pick a free port; the listener stops
            // right after the port is read, so the server can bind that same port.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Server = new NerpServer.Server(Port, User, Password);
            Server.Start();
            Manager = Connect(User, Password);
            Service = new Service(Manager);
        }

        public ClientManagerService Connect(string user, string password)
        {
            var manager = new ClientManagerService(user, password, "127.0.0.1", GlobalStaticMethods.Version, Port);
            // Login is attempted and asserted only when Connect succeeds, so a refused connection
            // returns an unconnected manager instead of failing the test.
            if (manager.Connect().Result)
            {
                Assert.True(manager.Login().Result);
            }
            return manager;
        }

        public void Dispose()
        {
            // The client closes its connection before the server is disposed.
            Manager.CloseConnection();
            Server.Dispose();
        }
    }

    /// <summary>
    /// The name must match the Collection attribute on the test classes for xUnit to hand them this
    /// fixture.
    /// </summary>
    [CollectionDefinition("server")]
    public class ServerCollection : ICollectionFixture<ServerFixture>
    {
    }
}
