/*
 * Covers master data over the shared server: suppliers, users, ticket types, scheduled executions,
 * server config and slaves, and the customer, department, cash and accounting grids. Each test
 * saves two models, through Service or by posting a request with the encrypted client, then passes
 * the second one to Pages, which finds it through the matching grid provider. Where Service offers
 * deletion, the count is read before deleting and must drop by two afterwards. The last test
 * connects with a wrong password and expects calls to return null, zero or false.
 */
using Client.ObjectProviders;
using Client.Services;
using Common.Enum;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.AccountingAccounts;
using Common.Service.ServiceModel.AccountingLeadgerEntry;
using Common.Service.ServiceModel.CashBarrier.Request;
using Common.Service.ServiceModel.CashCategories;
using Common.Service.ServiceModel.Customers;
using Common.Service.ServiceModel.Departments;
using ServiceStack;
using VisualApplicationFramework.Controls.Virtualization;
using Xunit;

namespace Tests
{
    [Collection("server")]
    public class MasterDataTests
    {
        /// <summary>
        /// Supplied by xunit from the server collection; Service and Client below read from it on
        /// every access.
        /// </summary>
        private readonly ServerFixture _server;
        private Service Service => _server.Service;

        public MasterDataTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>The grid counts at least two models, lists the second one, and gives one model on a page of one.</summary>
        private static void Pages<T>(IItemsProvider<T> provider, Models second) where T : Models
        {
            // At least two, not exactly two, because the store may already hold rows of this type.
            Assert.True(provider.FetchCount() >= 2);
            // A page of 1000 starting at index 0 serves as the whole list when searching for the
            // second model's ID.
            Assert.Contains(provider.FetchRange(0, 1000), m => m.ID == second.ID);
            // A page starting at 1 with size 1 must hold exactly one model, which the count of at
            // least two above guarantees.
            Assert.Single(provider.FetchRange(1, 1));
        }

        /// <summary>
        /// Posts requests to the server directly, bypassing Service.
        /// </summary>
        private IServiceClient Client => _server.Manager.EncryptedClient;

        [Fact]
        public void Suppliers()
        {
            var first = Service.AddOrUpdateSupplier(new SupplierModel());
            var second = Service.AddOrUpdateSupplier(new SupplierModel());
            // Each save must get its own ID, which Pages and the deletion rely on.
            Assert.NotEqual(first.ID, second.ID);
            var filter = new SuppliersFilter("", null, false, false);
            Pages(new SuppliersProvider(Service, () => filter), second);
            var count = Service.GetSuppliersCount(filter);
            // A fresh filter with the same arguments must list as many suppliers as the count
            // reports.
            Assert.Equal(count, Service.GetSuppliers(new SuppliersFilter("", null, false, false)).Length);
            Assert.True(Service.DeleteSuppliers(new[] { first, second }));
            // Deleting both suppliers must lower the count by exactly two.
            Assert.Equal(count - 2, Service.GetSuppliersCount(filter));
        }

        [Fact]
        public void Users()
        {
            // Users are saved with the general AddOrUpdate overload that takes a UserModel.
            var first = Service.AddOrUpdate(new UserModel());
            var second = Service.AddOrUpdate(new UserModel());
            var filter = new UsersFilter();
            Pages(new UserConfigProvider(Service, () => filter), second);
            var count = Service.GetUsersCount(filter);
            Assert.True(Service.DeleteUsers(new[] { first, second }));
            Assert.Equal(count - 2, Service.GetUsers(filter).Length);
        }

        [Fact]
        public void TicketsTypes()
        {
            var first = Service.AddOrUpdateTicketsType(new TicketsTypeModel());
            var second = Service.AddOrUpdateTicketsType(new TicketsTypeModel());
            var filter = new TicketsTypeFilter();
            Pages(new TicketsTypeProvider(Service, () => filter), second);
            var count = Service.GetTicketsTypesCount(filter);
            Assert.True(Service.DeleteTicketsTypes(new[] { first, second }));
            Assert.Equal(count - 2, Service.GetTicketsTypes(filter).Length);
        }

        [Fact]
        public void ScheduledExecutions()
        {
            var first = Service.AddOrUpdateScheduledExecution(new ScheduledExecutionModel());
            var second = Service.AddOrUpdateScheduledExecution(new ScheduledExecutionModel());
            var filter = new ScheduledExecutionFilter();
            Pages(new ScheduledExecutionProvider(Service, () => filter), second);
            // Fetching by ID returns a response whose Model carries the same ID.
            Assert.Equal(second.ID, Service.GetScheduledExecution(second.ID).Model.ID);
            var count = Service.GetScheduledExecutionsCount(filter);
            Assert.True(Service.DeleteScheduledExecutions(new[] { first, second }).Result);
            Assert.Equal(count - 2, Service.GetScheduledExecutions(filter).Length);
        }

        [Fact]
        public void ServerConfig()
        {
            var config = Service.AddOrUpdateServerConfig(new ServerConfigModel());
            // A saved config gets a non-zero ID, and the grid shows that one row.
            Assert.NotEqual(0, config.ID);
            var provider = new ServerConfigProvider(Service, () => new ServerConfigFilter());
            Assert.Equal(1, provider.FetchCount());
            Assert.Equal(config.ID, provider.FetchRange(0, 10).Single().ID);
            // Two accounting accounts are posted so that the main account list has at least two
            // entries.
            Client.Post(new AddOrUpdateAccountingAccountsRequest(new AccountingAccountsModel()));
            Client.Post(new AddOrUpdateAccountingAccountsRequest(new AccountingAccountsModel()));
            Assert.True(Service.GetMainAccountingAccount().Length >= 2);
            Assert.NotNull(Service.GetDefaultPriceGroup());
        }

        [Fact]
        public void ServerSlaves()
        {
            var first = Service.AddOrUpdateServerSlave(new ServerSlaveModel()).ServerSlaveModel;
            var second = Service.AddOrUpdateServerSlave(new ServerSlaveModel()).ServerSlaveModel;
            var filter = new ServerSlaveFilter();
            Pages(new ServerSlaveProvider(Service, () => filter), second);
            Assert.Equal(second.ID, Service.GetServerSlave(second.ID).ID);
            // Assigns the two slaves to entity IDs 1 and 2 under the default EntityType value.
            Assert.True(Service.AssignServerSlave(default(EntityType), new[] { 1L, 2L }, new[] { first.ID, second.ID }));
            var count = Service.GetServerSlavesCount(filter);
            Assert.True(Service.DeleteServerSlaves(new[] { first, second }));
            Assert.Equal(count - 2, Service.GetServerSlaves(filter).Length);
        }
    
        [Fact]
        public void CustomersGrid()
        {
            Client.Post(new AddOrUpdateCustomerRequest(new CustomerModel()));
            // The first post's response is ignored; only the second model is passed to Pages.
            var second = Client.Post(new AddOrUpdateCustomerRequest(new CustomerModel())).CustomerModel;
            Pages(new CustomersProvider(Service, () => new CustomersFilter()), second);
        }

        [Fact]
        public void DepartmentsGrid()
        {
            Client.Post(new AddOrUpdateDepartmentRequest(new DepartmentModel()));
            var second = Client.Post(new AddOrUpdateDepartmentRequest(new DepartmentModel())).DepartmentModel;
            Pages(new DepartmentsProvider(Service, () => new DepartmentFilter()), second);
        }

        [Fact]
        public void CashCategoriesGrid()
        {
            Client.Post(new AddOrUpdateCashCategoryRequest(new CashCategoryModel()));
            var second = Client.Post(new AddOrUpdateCashCategoryRequest(new CashCategoryModel())).CashCategoryModel;
            Pages(new CashCategoriesProvider(Service, () => new CashCategoryFilter()), second);
        }

        [Fact]
        public void CashBarriersGrid()
        {
            Client.Post(new AddOrUpdateCashBarrierRequest(new CashBarrierModel()));
            var second = Client.Post(new AddOrUpdateCashBarrierRequest(new CashBarrierModel())).CashBarrierModel;
            Pages(new CashBarrierProvider(Service, () => new CashBarrierFilter()), second);
        }

        [Fact]
        public void AccountingAccountsGrid()
        {
            Client.Post(new AddOrUpdateAccountingAccountsRequest(new AccountingAccountsModel()));
            var second = Client.Post(new AddOrUpdateAccountingAccountsRequest(new AccountingAccountsModel())).AccountingAccountsModel;
            Pages(new AccountingAccountsProvider(Service, () => new AccountingAccountFilter()), second);
        }

        /// <summary>No request adds ledger entries: the stand-in's store takes them from this one, in process.</summary>
        private class AddOrUpdateLedgerEntries : IReturn<GetAccountingLeadgerEntryResponse>
        {
            /// <summary>
            /// The ledger entries the store saves, which the ledger grid below reads.
            /// </summary>
            public AccountingLeadgerEntryModel[] Models { get; set; }
        }

        [Fact]
        public void AccountingLedgerGrid()
        {
            var entries = new[] { new AccountingLeadgerEntryModel(), new AccountingLeadgerEntryModel() };
            // Pages then finds the second entry by the ID it holds after the store has saved it.
            _server.Server.Store.Reply(new AddOrUpdateLedgerEntries { Models = entries });
            Pages(new AccountingLeadgerEntryProvider(Service, () => new AccountingLeadgerEntryFilter()), entries[1]);
        }

        [Fact]
        public void WithoutAConnectionCallsFailQuietly()
        {
            // Connects as the fixture's user with a wrong password and builds a Service on that
            // connection.
            var service = new Service(_server.Connect(ServerFixture.User, "wrong"));
            // Each call reports failure in its own way: null for the customer list and the cash
            // barrier count, 0 for the ledger count, and false for the delete and the scheduled
            // execution results.
            Assert.Null(service.GetCustomers(new CustomersFilter()));
            Assert.Null(service.GetCashBarriersCount(new CashBarrierFilter()));
            Assert.Equal(0, service.GetAccountingLeadgerEntryCount(new AccountingLeadgerEntryFilter()));
            Assert.False(service.DeleteSuppliers(new[] { new SupplierModel() }));
            Assert.False(service.GetScheduledExecution(1).Result);
            Assert.False(service.DeleteScheduledExecutions(new ScheduledExecutionModel[0]).Result);
            // A provider built over the failed service counts zero.
            Assert.Equal(0, new CashBarrierProvider(service, () => new CashBarrierFilter()).FetchCount());
            // Uses the connected Service with a filter supplier that returns null, which gives an
            // empty page.
            Assert.Empty(new DepartmentsProvider(Service, () => null).FetchRange(0, 10));
        }
    }
}
