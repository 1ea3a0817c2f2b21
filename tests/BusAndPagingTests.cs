/*
 * Tests run against the shared server fixture. They cover three areas: the Pipe message bus,
 * through ServerFunction subclasses that queue every message delivered to them; message type
 * checks and the callback queue; and the paged virtual collection. The paging tests use both a
 * warehouse provider backed by the fixture's service and a synthetic 4000-row provider for
 * concurrent page loads. Delivery and page loading complete asynchronously, so assertions poll
 * with SpinWait.SpinUntil and time limits.
 */
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Linq;
using System.Threading;
using Client.ObjectProviders;
using Common.Enum;
using Common.FunctionsHelper;
using Common.Model;
using Common.Model.Filter;
using Common.Model.Internal;
using FunctionHelper;
using VisualApplicationFramework.Controls.Virtualization;
using Xunit;

namespace Tests
{
    [Collection("server")]
    public class BusAndPagingTests
    {
        readonly ServerFixture _server;

        public BusAndPagingTests(ServerFixture server)
        {
            _server = server;
        }

        class Listener : ServerFunction
        {
            /// <summary>
            /// Messages arrive on other threads, so they are collected in a concurrent queue that
            /// the tests poll.
            /// </summary>
            public readonly ConcurrentQueue<MsgModels> Received = new ConcurrentQueue<MsgModels>();
            /// <summary>
            /// One listener subscribes to a whole message type, the other to one subtype only.
            /// </summary>
            public Listener(MsgType msgType) : base(Functions.None, msgType) { }
            public Listener(MsgSubType msgSubType) : base(Functions.None, msgSubType) { }
            protected override void OnStartup() { }
            protected override void IncomingMsg(MsgModels msg) => Received.Enqueue(msg);
            public override void Stop() { }
            public bool OnServer => IsOnServerContext;
            protected override void dispose() { }
        }

        class PipeWatcher : Listener
        {
            public PipeWatcher() : base(MsgType.Pipe) { }
        }

        class StartupWatcher : Listener
        {
            public StartupWatcher() : base(MsgSubType.PipeStartup) { }
        }

        /// <summary>
        /// Polls for up to 3 s until a message of the subtype arrives whose ServerFunctionInfoModel
        /// names the sending class.
        /// </summary>
        static bool Got(Listener to, MsgSubType subType, string from) =>
            SpinWait.SpinUntil(() => to.Received.Any(m => m.MsgSubType == subType && m.TryGetModel(out ServerFunctionInfoModel info) && info.Name == from), 3000);

        [Fact]
        public void TwoFunctionsRegisterExchangeAndUnregister()
        {
            PipeWatcher pipe = null;
            StartupWatcher startup = null;
            void StartServer()
            {
                pipe = new PipeWatcher();
                startup = new StartupWatcher();
            }
            StartServer();
            Assert.True(startup.OnServer);

            // Constructing StartupWatcher after PipeWatcher sends a PipeRegister naming it, which
            // PipeWatcher receives because it subscribes to the whole Pipe type.
            Assert.True(Got(pipe, MsgSubType.PipeRegister, nameof(StartupWatcher)));
            startup.Start();
            Assert.True(Got(pipe, MsgSubType.PipeStartup, nameof(StartupWatcher)));
            pipe.Start();
            Assert.True(Got(startup, MsgSubType.PipeStartup, nameof(PipeWatcher)));
            // Subscribed to PipeStartup alone, StartupWatcher must never see register or
            // unregister messages.
            Assert.DoesNotContain(startup.Received, m => m.MsgSubType != MsgSubType.PipeStartup);
            // A function never receives its own messages.
            Assert.DoesNotContain(pipe.Received, m => m.Sender == pipe);

            Pipe.Instance().Unregister(startup);
            var before = startup.Received.Count;
            pipe.Start();
            // The 300 ms pause gives a delivery time to happen; the unregistered function's count
            // must stay unchanged.
            Thread.Sleep(300);
            Assert.Equal(before, startup.Received.Count);

            startup.Dispose();
            // Dispose announces PipeUnRegister and leaves IsAlive null.
            Assert.True(Got(pipe, MsgSubType.PipeUnRegister, nameof(StartupWatcher)));
            Assert.Null(startup.IsAlive);
            pipe.Dispose();
        }

        [Fact]
        public void MessageRules()
        {
            // Pipe lists its four subtypes in this order; application has none.
            Assert.Equal(new[] { MsgSubType.PipeRegister, MsgSubType.PipeStartup, MsgSubType.PipeFault, MsgSubType.PipeUnRegister }, EnumHelper.GetSubMsgByMsgType(MsgType.Pipe).ToArray());
            Assert.Empty(EnumHelper.GetSubMsgByMsgType(MsgType.application));

            var info = new ServerFunctionInfoModel("f");
            var msg = new MsgModels(null, MsgType.Pipe, MsgSubType.PipeFault, new Models(), info);
            // True because the type matches and the message's subtype, PipeFault, is among those
            // listed.
            Assert.True(msg.CheckTypes(MsgType.Pipe, MsgSubType.PipeRegister, MsgSubType.PipeFault));
            // CheckMode.All requires every listed subtype, and a message carries only one.
            Assert.False(msg.CheckTypes(CheckMode.All, MsgSubType.PipeRegister, MsgSubType.PipeFault));
            Assert.True(msg.CheckTypes(MsgType.Pipe));
            Assert.True(msg.TryGetModel(out ServerFunctionInfoModel found) && found == info);
            Assert.True(msg.TryGetModels(out Models[] all) && all.Length == 2);
            // Both attached models count as Models; with the flag set, only one of them qualifies.
            Assert.True(msg.TryGetModels(out Models[] exact, true) && exact.Length == 1);

            CallbackMsg callback = null;
            PipeCallback.Instance().OnDequeueCallback += (s, e) => callback = e;
            var sent = new CallbackMsg(info, "subscriber");
            PipeCallback.Instance().Send(sent);
            // The same object comes back through OnDequeueCallback, asynchronously, hence the
            // poll.
            Assert.True(SpinWait.SpinUntil(() => callback == sent, 5000));
        }

        [Fact]
        public void GridPagesThroughTheProvider()
        {
            var service = _server.Service;
            var added = Enumerable.Range(0, 70).Select(_ => service.AddOrUpdateWarehouse(new WarehouseModel())).ToList();
            var stored = service.GetWarehouses(new WarehouseFilter());
            var filter = new WarehouseFilter();
            // Pages of 60 rows over at least 70 stored warehouses: page 0 covers 0–59 and page 1
            // starts at 60.
            var grid = new NewVirtualCollection<WarehouseModel>(new WarehousesProvider(service, () => filter), 60);
            var loads = 0;
            var resets = 0;
            grid.OnIsLoadStart += (s, e) => loads++;
            grid.CollectionChanged += (s, e) => resets += e.Action == NotifyCollectionChangedAction.Reset ? 1 : 0;

            grid.RefreshAll();
            Assert.Equal(1, resets);
            Assert.Equal(stored.Length, grid.Count);
            // RefreshAll raises one Reset and loads page 0 alone.
            Assert.Equal(1, loads);
            Assert.Equal(stored[65].ID, grid[65].ID);
            // Index 65 falls in page 1, so a second load starts; index 5 is already cached and
            // starts none.
            Assert.Equal(2, loads);
            Assert.Equal(stored[5].ID, grid[5].ID);
            Assert.Equal(2, loads);
            // An index past Count gives null instead of throwing.
            Assert.Null(grid[stored.Length + 20]);
            var loaded = grid[65];
            Assert.True(SpinWait.SpinUntil(() => grid.Contains(loaded), 5000));
            Assert.Equal(65, grid.IndexOf(loaded));
            Assert.Equal(-1, grid.IndexOf(new WarehouseModel()));

            added.Add(service.AddOrUpdateWarehouse(new WarehouseModel()));
            // Count stays cached until the next refresh.
            Assert.Equal(stored.Length, grid.Count);
            // Refreshing from the old end raises a Reset and picks up the new row, which the test
            // expects at the end.
            grid.Refresh(stored.Length);
            Assert.Equal(2, resets);
            Assert.Equal(stored.Length + 1, grid.Count);
            Assert.Equal(added.Last().ID, grid[stored.Length].ID);
            grid.RefreshAll();
            Assert.Equal(stored[3].ID, grid[3].ID);

            // Removes every warehouse the test added so other tests see the fixture's data
            // unchanged.
            Assert.True(service.DeleteWarehouse(added.ToArray()));
            grid.Dispose();
        }

        class ManyRows : IItemsProvider<WarehouseModel>
        {
            public int FetchCount() => 4000;
            /// <summary>
            /// The last page is clamped to the rows left, so FetchRange never returns indexes past
            /// 3999.
            /// </summary>
            public IList<WarehouseModel> FetchRange(int startIndex, int count) =>
                Enumerable.Range(startIndex, Math.Min(count, 4000 - startIndex)).Select(i => new WarehouseModel { ID = i }).ToList();
        }

        [Fact]
        public void GridPagesFilledTogetherKeepEveryItem()
        {
            // Five runs, to make a race between page loads likelier to show.
            for (int run = 0; run < 5; run++)
            {
                var grid = new NewVirtualCollection<WarehouseModel>(new ManyRows(), 50);
                grid.RefreshAll();
                // Touching every 50th index starts all 80 page loads close together.
                for (int i = 0; i < grid.Count; i += 50)
                    Assert.NotNull(grid[i]);
                Assert.True(SpinWait.SpinUntil(() => !grid.IsLoading, 5000));
                // Once loading ends, every index must hold an item the collection contains, so no
                // concurrently filled page was lost.
                Assert.All(Enumerable.Range(0, grid.Count), i => Assert.True(grid.Contains(grid[i])));
            }
        }
    }
}
