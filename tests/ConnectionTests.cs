/*
 * Checks the client manager against a local NerpServer: connecting and logging in and out,
 * refusing a wrong password, delivering server pushes to the client's events, reporting a lost
 * server and joining its restart, and warehouse, VAT and nation CRUD with the paging providers.
 * Most tests use the port, server and service that the injected ServerFixture supplies. Records
 * from other tests may already be there, so counts are taken first and later checks subtract from
 * that baseline. The reconnect test starts and disposes its own server on a free port, so stopping
 * that server leaves the fixture's server running.
 */
using System.Net;
using Client.ObjectProviders;
using Common.GlobalProperties;
using Common.Model;
using Common.Model.Filter;
using Common.Model.Internal;
using Common.Service.ServiceHelper;
using Common.Service.ServiceModel.Login.Request;
using CR_ClientManagerService;
using ServiceStack;
using Xunit;

namespace Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so these tests use the fixture's
    /// server one at a time.
    /// </summary>
    [Collection("server")]
    public class ConnectionTests
    {
        /// <summary>
        /// Injected by xUnit; supplies Port, Server, Service and Connect, which the tests below
        /// use.
        /// </summary>
        private readonly ServerFixture _server;

        public ConnectionTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void ConnectsLogsInAndOut()
        {
            // Host and port go in one joined string here; WrongPasswordIsRefused passes them as
            // separate arguments, so the test uses both constructor forms.
            var manager = new ClientManagerService(ServerFixture.User, ServerFixture.Password, "127.0.0.1:" + _server.Port, GlobalStaticMethods.Version);
            Assert.True(manager.Connect().Result);
            var login = manager.Login();
            Assert.True(login.Result);
            // After login a symmetric key is set, while ServerDbAddress stays null against this
            // server.
            Assert.NotNull(manager.SymmetricKey);
            Assert.Null(manager.ServerDbAddress);
            Assert.True(manager.Logout(1));
            manager.CloseConnection();
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            // TryConnectAsync returns the authentication response and the event client as a tuple;
            // with a bad password the event client is null and the error code is "-1".
            var (auth, events) = ServiceHelper.TryConnectAsync(ServerFixture.User, "wrong", _server.Port.ToString(), "127.0.0.1").Result;
            Assert.Null(events);
            Assert.Equal("-1", auth.ResponseStatus.ErrorCode);
            Assert.False(new ClientManagerService(ServerFixture.User, "wrong", "127.0.0.1", GlobalStaticMethods.Version, _server.Port).Connect().Result);
        }

        [Fact]
        public void ServerPushReachesTheCallbacks()
        {
            var manager = _server.Connect(ServerFixture.User, ServerFixture.Password);
            // Each TaskCompletionSource keeps the first payload its event delivers; TrySetResult
            // ignores later deliveries instead of throwing.
            var token = new TaskCompletionSource<TokenModel>();
            var expired = new TaskCompletionSource<LicenseExpirationInfo>();
            var between = new TaskCompletionSource<LicenseExpirationInfo>();
            manager.OnTokenChanged += (s, t) => token.TrySetResult(t);
            manager.OnExpiredLicense += (s, l) => expired.TrySetResult(l);
            manager.OnExpirationLicenseBetween += (s, l) => between.TrySetResult(l);
            // The handlers are attached before InitCallback starts listening, and the half-second
            // sleep lets the subscription reach the server before anything is sent.
            manager.InitCallback();
            Thread.Sleep(500);
            using (var web = new WebClient())
            {
                // Pushes a TokenModel through the server's HTTP send endpoint, with the channel
                // and type in the query; the reply "1" matches the one-receiver count that Send
                // returns further down.
                Assert.Equal("1", web.UploadString($"{_server.Server.BaseUrl}nerp/send?channel=UpdateToken&type=TokenModel", "{\"ID\":7,\"IsServerClient\":true}"));
            }
            // The ID checks below (8 and 9) show that UpdateSessionHasExpired reaches
            // OnExpiredLicense and UpdateUserHasExpired reaches OnExpirationLicenseBetween.
            _server.Server.Send("UpdateSessionHasExpired", new LicenseExpirationInfo { ID = 8 });
            _server.Server.Send("UpdateUserHasExpired", new LicenseExpirationInfo { ID = 9 });
            Assert.True(token.Task.Wait(10000));
            Assert.True(token.Task.Result.IsServerClient);
            Assert.True(expired.Task.Wait(10000));
            Assert.Equal(8, expired.Task.Result.ID);
            Assert.True(between.Task.Wait(10000));
            Assert.Equal(9, between.Task.Result.ID);

            // After the token channel is unsubscribed and a short wait has passed, Send reports
            // zero receivers.
            manager.Unsubscribe("UpdateToken");
            Thread.Sleep(300);
            Assert.Equal(0, _server.Server.Send("UpdateToken", new TokenModel()));
            manager.CloseConnection();
        }

        [Fact]
        public void LosingTheServerIsReportedAndItsRestartIsJoined()
        {
            // Binding port 0 lets the OS pick a free port; the listener is stopped at once so the
            // test server can bind that port.
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var server = new NerpServer.Server(port, ServerFixture.User, ServerFixture.Password);
            server.Start();
            var manager = new ClientManagerService(ServerFixture.User, ServerFixture.Password, "127.0.0.1", GlobalStaticMethods.Version, port);
            Assert.True(manager.Connect().Result);
            var disconnected = new TaskCompletionSource<bool>();
            manager.OnDisconnect += (s, e) => disconnected.TrySetResult(true);
            manager.InitCallback();
            // Disposing the server must raise OnDisconnect within ten seconds.
            server.Dispose();
            Assert.True(disconnected.Task.Wait(10000));

            // The restarted server on the same port uses a one-second heartbeat, so the 3.5-second
            // wait below spans several heartbeats.
            server = new NerpServer.Server(port, ServerFixture.User, ServerFixture.Password) { HeartbeatIntervalMs = 1000 };
            server.Start();
            // Polls up to 100 times, 200 ms apart (20 seconds at most), until Send reaches a
            // subscriber, which shows the client has rejoined.
            for (int i = 0; i < 100 && server.Send("UpdateToken", new TokenModel()) == 0; i++)
                Thread.Sleep(200);
            // The SubscriptionId read right after rejoining must be unchanged 3.5 seconds later,
            // after heartbeats have run.
            var subscription = manager.ClientEvents.SubscriptionId;
            Thread.Sleep(3500);
            Assert.Equal(subscription, manager.ClientEvents.SubscriptionId);
            // Exactly one receiver is expected, so the rejoined client is the only subscription on
            // the new server.
            Assert.Equal(1, server.Send("UpdateToken", new TokenModel()));
            // The reconnect path of CallbackManager.cs: public key, login, heartbeat.
            Assert.NotEmpty(manager.ClientEvents.ServiceClient.Get(new GetPublicKey()));
            Assert.True(manager.Login().Result);
            // The heartbeat goes through the encrypted client with the kept subscription id and
            // returns a symmetric key after the new login.
            Assert.NotNull(manager.EncryptedClient.Post(new HeartbeatRequest(ServerFixture.User, subscription, true)).SymmetricKey);
            manager.CloseConnection();
            server.Dispose();
        }

        [Fact]
        public void WarehousesCrudAndPaging()
        {
            var service = _server.Service;
            // Each AddOrUpdate of a fresh model gets a distinct ID from the server.
            var first = service.AddOrUpdateWarehouse(new WarehouseModel());
            var second = service.AddOrUpdateWarehouse(new WarehouseModel());
            Assert.NotEqual(first.ID, second.ID);
            var filter = new WarehouseFilter();
            var provider = new WarehousesProvider(service, () => filter);
            // This count is the baseline: warehouses from other tests may exist, so the check
            // after deletion subtracts 2 from it.
            var count = provider.FetchCount();
            Assert.True(count >= 2);
            Assert.Single(provider.FetchRange(1, 1));
            Assert.True(service.DeleteWarehouse(new[] { first, second }));
            Assert.Equal(count - 2, service.GetWarehousesCount(filter));
            // A count response built from null reports Result false.
            Assert.False(new Common.Service.ServiceModel.Warehouse.Response.GetWarehousesCountResponse(null).Result);
        }

        [Fact]
        public void VatRatesCrudAndGridPaging()
        {
            var service = _server.Service;
            var added = new[] { service.AddOrUpdateVat(new VatModel()), service.AddOrUpdateVat(new VatModel()) };
            var filter = new VatFilter("", null, false, false);
            var provider = new VatsProvider(service, () => filter);
            var count = provider.FetchCount();
            Assert.True(count >= 2);
            Assert.Equal(2, provider.FetchRange(0, 2).Count);
            // GetVats without a filter returns as many rates as the filtered count, so this filter
            // matches every rate.
            Assert.Equal(count, service.GetVats().Length);
            // A provider whose filter delegate returns null counts zero.
            Assert.Equal(0, new VatsProvider(service, () => null).FetchCount());
            Assert.True(service.DeleteVats(added));
            Assert.Equal(count - 2, service.GetVatsCount(filter));
        }

        [Fact]
        public void NationsCrud()
        {
            var service = _server.Service;
            // A saved nation gets a non-zero ID; it appears in the filtered list and is gone from
            // it after deletion.
            var nation = service.AddOrUpdateNation(new NationModel());
            Assert.NotEqual(0, nation.ID);
            var filter = new NationsFilter();
            Assert.Contains(service.GetNations(filter), n => n.ID == nation.ID);
            Assert.True(service.GetNationsCount(filter) >= 1);
            Assert.True(service.DeleteNation(new[] { nation }));
            Assert.DoesNotContain(service.GetNations(filter), n => n.ID == nation.ID);
        }
    }
}
