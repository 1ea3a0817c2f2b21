/*
 * Exercises the client's restaurant calls against the shared test server. It covers halls, tables,
 * decorations, ingredients, formats, sold-out items, printers and four device kinds, an order's
 * path from opening to closing, and the empty answers given without a connection. The generic crud
 * helper runs the same add, get, page and delete checks for any model type once it is given the
 * matching service calls and provider. Several tests assert exact counts, so they depend on the
 * preceding crud run deleting what it added and on no other test leaving those records in the
 * shared store.
 */
using Client.ObjectProviders;
using Client.Services;
using Common.Enum;
using Common.GlobalProperties;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Request;
using CR_ClientManagerService;
using VisualApplicationFramework.Controls.Virtualization;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Shares the one ServerFixture with the payment tests, so the state each test leaves behind is
    /// seen by the next.
    /// </summary>
    [Collection("server")]
    public class RestaurantTests
    {
        private readonly ServerFixture _server;

        public RestaurantTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>Adds two, gets one back, pages them one by one through the provider, deletes them.</summary>
        private static void crud<T>(Func<T, T> add, Func<long, T> get, IItemsProvider<T> provider, Func<T[], bool> delete) where T : Models, new()
        {
            var first = add(new T());
            var second = add(new T());
            // IDs must be positive and rise with each add, which is what lets the last row of the
            // page be identified below.
            Assert.True(first.ID > 0 && second.ID > first.ID);
            Assert.Equal(second.ID, get(second.ID).ID);
            var count = provider.FetchCount();
            Assert.True(count >= 2);
            // Start count - 1 and size 1 ask for the last row, which with rising IDs is the second
            // model; a count of 2 gives start 1.
            Assert.Equal(second.ID, provider.FetchRange(count - 1, 1).Single().ID);
            Assert.True(delete(new[] { first, second }));
            Assert.Equal(count - 2, provider.FetchCount());
            // After deletion, get must return null for the removed ID rather than an empty model.
            Assert.Null(get(first.ID));
        }

        [Fact]
        public void FloorLayoutHallsTablesAndDecorations()
        {
            var service = _server.Service;
            var halls = new RestaurantHallsFilter();
            // The crud pass leaves no halls behind, which the exact count of 2 below relies on.
            crud(service.AddOrUpdateRestaurantHall, service.GetRestaurantHall, new RestaurantHallsProvider(service, () => halls), service.DeleteRestaurantHalls);

            var hall = service.AddOrUpdateRestaurantHall(new RestaurantHallModel());
            var other = service.AddOrUpdateRestaurantHall(new RestaurantHallModel());
            Assert.Equal(2, service.GetRestaurantHallsCount(halls));
            // Select passes each blank table to AddOrUpdateRestaurantTable, and ToArray runs the
            // three adds at once and keeps the saved tables in order.
            var tables = new[] { new RestaurantTableModel(), new RestaurantTableModel(), new RestaurantTableModel() }.Select(service.AddOrUpdateRestaurantTable).ToArray();
            Assert.Equal(3, service.GetRestaurantTablesCount(new RestaurantTablesFilter()));
            Assert.Equal(tables[1].ID, service.GetRestaurantTable(tables[1].ID).ID);
            // ItemsPerPage caps the page: three tables exist but only two are returned.
            Assert.Equal(2, service.GetRestaurantTables(new RestaurantTablesFilter { ItemsPerPage = 2 }).Length);
            Assert.True(service.AddRestaurantTableOnTheFly(other.ID, "T9", 4, true, "waiter").Result);
            Assert.True(service.MergeRestaurantTables(new[] { tables[0].ID, tables[1].ID }, new RestaurantTableModel()).Result);

            var decoration = service.AddOrUpdateRestaurantHallDecoration(new RestaurantHallDecorationModel());
            service.AddOrUpdateRestaurantHallDecoration(new RestaurantHallDecorationModel());
            Assert.Equal(2, service.GetRestaurantHallDecorations(new RestaurantHallDecorationsFilter()).Length);
            // Deleting one of the two decorations must leave exactly one.
            Assert.True(service.DeleteRestaurantHallDecorations(new[] { decoration }));
            Assert.Single(service.GetRestaurantHallDecorations(new RestaurantHallDecorationsFilter()));
            Assert.True(service.ResetRestaurantHallLayout(hall.ID).Result);

            // Tables and halls are removed so later tests find no halls, as the empty list below
            // confirms.
            Assert.True(service.DeleteRestaurantTables(tables));
            Assert.True(service.DeleteRestaurantHalls(new[] { hall, other }));
            Assert.Empty(service.GetRestaurantHalls(halls));
        }

        [Fact]
        public void MenuIngredientsFormatsAndSoldOutItems()
        {
            var service = _server.Service;
            var ingredients = new RestaurantIngredientsFilter();
            crud(service.AddOrUpdateRestaurantIngredient, service.GetRestaurantIngredient, new RestaurantIngredientsProvider(service, () => ingredients), service.DeleteRestaurantIngredients);

            var formats = new RestaurantFormatsFilter();
            var provider = new RestaurantFormatsProvider(service, () => formats);
            var small = service.AddOrUpdateRestaurantFormat(new RestaurantFormatModel());
            var large = service.AddOrUpdateRestaurantFormat(new RestaurantFormatModel());
            Assert.True(large.ID > small.ID);
            Assert.Equal(2, provider.FetchCount());
            // Start 1 and size 1 return the second format, the one with the larger ID.
            Assert.Equal(large.ID, provider.FetchRange(1, 1).Single().ID);
            Assert.True(service.DeleteRestaurantFormats(new[] { small, large }));
            // Deleting the same formats again reports false, as they no longer exist.
            Assert.False(service.DeleteRestaurantFormats(new[] { small, large }));
            Assert.Equal(0, service.GetRestaurantFormatsCount(formats));
            // With none left, the count is 0 and the list is empty rather than null.
            Assert.Empty(service.GetRestaurantFormats(formats));

            // A non-null answer marks success here; a null answer is what marks failure in the
            // test without a connection.
            Assert.NotNull(service.SetRestaurantSoldOutItem(42, 3, false, "chef"));
            // Single counts only the seeded record, so the set call above must not leave an item
            // of its own in this list.
            _server.Server.Store.Reply(new AddOrUpdateSeedRequest { Models = new Models[] { new RestaurantSoldOutItemModel() } });
            Assert.Single(service.GetRestaurantSoldOutItems());
        }

        [Fact]
        public void DevicesAndPrinters()
        {
            var service = _server.Service;
            var printers = new RestaurantPrintersFilter();
            crud(service.AddOrUpdateRestaurantPrinter, service.GetRestaurantPrinter, new RestaurantPrintersProvider(service, () => printers), service.DeleteRestaurantPrinters);
            var waiters = new RestaurantWaiterDevicesFilter();
            // The device add calls return a response, so each lambda takes the model out of it
            // before crud reads its ID; printers are added directly.
            crud(m => service.AddOrUpdateRestaurantWaiterDevice(m).RestaurantWaiterDeviceModel, service.GetRestaurantWaiterDevice,
                new RestaurantWaiterDevicesProvider(service, () => waiters), service.DeleteRestaurantWaiterDevices);
            var kitchens = new RestaurantKitchenDevicesFilter();
            crud(m => service.AddOrUpdateRestaurantKitchenDevice(m).RestaurantKitchenDeviceModel, service.GetRestaurantKitchenDevice,
                new RestaurantKitchenDevicesProvider(service, () => kitchens), service.DeleteRestaurantKitchenDevices);
            var tables = new RestaurantTableDevicesFilter();
            crud(m => service.AddOrUpdateRestaurantTableDevice(m).RestaurantTableDeviceModel, service.GetRestaurantTableDevice,
                new RestaurantTableDevicesProvider(service, () => tables), service.DeleteRestaurantTableDevices);
            var totems = new RestaurantTotemDevicesFilter();
            crud(m => service.AddOrUpdateRestaurantTotemDevice(m).RestaurantTotemDeviceModel, service.GetRestaurantTotemDevice,
                new RestaurantTotemDevicesProvider(service, () => totems), service.DeleteRestaurantTotemDevices);
        }

        [Fact]
        public void TableServiceFromOpeningToClosing()
        {
            var service = _server.Service;
            var table = service.AddOrUpdateRestaurantTable(new RestaurantTableModel());
            Assert.True(service.OpenRestaurantTableOrder(table.ID, 2, "waiter").Result);
            // The order ID is passed as 1 to every later call instead of being read from the open
            // call's response.
            const long order = 1;
            Assert.True(service.SendRestaurantOrderToKitchen(new SendRestaurantOrderToKitchenRequest(order, "waiter")).Result);
            Assert.True(service.ReprintRestaurantOrder(order, new long[] { 1, 2 }, "waiter").Result);
            Assert.True(service.PrintRestaurantOrderRectification(new PrintRestaurantOrderRectificationRequest(order, new long[] { 2 }, KitchenRectificationType.None, "waiter")).Result);
            // Two split payments on one order: first by rows, paying row 1 with PaymentCash 10,
            // then by amount, 5 through PaymentPos.
            Assert.True(service.SplitPayment(new SplitPaymentRequest(order, SplitType.Rows) { RowIds = new long[] { 1 }, PaymentCash = 10 }).Result);
            Assert.True(service.SplitPayment(new SplitPaymentRequest(order, SplitType.Amount) { Amount = 5, PaymentPos = 5 }).Result);
            Assert.True(service.CloseRestaurantOrder(order, 0.5, "waiter").Result);
            Assert.Empty(service.GetRestaurantOrderPayments(new RestaurantOrderPaymentsFilter()));
            Assert.True(service.DeleteRestaurantTables(new[] { table }));
        }

        [Fact]
        public void WithoutConnectionCallsAnswerTheirEmptyValues()
        {
            // This manager is built but Connect is never called, so every call below runs without
            // a connection and must return its empty value.
            var service = new Service(new ClientManagerService(ServerFixture.User, ServerFixture.Password, "127.0.0.1", GlobalStaticMethods.Version, _server.Port));
            Assert.Null(service.GetRestaurantHalls(new RestaurantHallsFilter()));
            Assert.Equal(0, service.GetRestaurantTablesCount(new RestaurantTablesFilter()));
            // Even an empty array fails to delete without a connection.
            Assert.False(service.DeleteRestaurantPrinters(new RestaurantPrinterModel[0]));
            Assert.Empty(service.GetRestaurantFormats(new RestaurantFormatsFilter()));
            Assert.Empty(service.GetRestaurantSoldOutItems());
            Assert.Null(service.SetRestaurantSoldOutItem(1, null, true));
            Assert.Null(service.OpenRestaurantTableOrder(1, 2));
            // A response that carries Result also carries the exception in Ex, so a caller can see
            // why the call failed.
            var close = service.CloseRestaurantOrder(1, 0);
            Assert.False(close.Result);
            Assert.NotNull(close.Ex);
            // A failed add answers with Result false and no model, instead of returning the model
            // that was sent.
            var device = service.AddOrUpdateRestaurantTotemDevice(new RestaurantTotemDeviceModel());
            Assert.False(device.Result);
            Assert.Null(device.RestaurantTotemDeviceModel);
            // A null filter gives an empty page here, as it does for the payments provider.
            Assert.Empty(new RestaurantWaiterDevicesProvider(service, () => null).FetchRange(0, 10));
        }
    }
}
