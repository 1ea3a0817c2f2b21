/*
 * Tests the document side of the service against the fixture's server: the item value, loyalty
 * point and item ledgers, supplier orders, documents, document lines and tickets, summaries and
 * statistics, groups and events. Types the service can only read are written into the server's
 * store first by seed, which passes an AddOrUpdateSeedRequest to the store's Reply. Types that
 * have their own AddOrUpdate call are created through the service. Paging goes through each
 * ObjectProviders class and its filter delegate, and FetchCount is compared with the list the
 * service returns. Deletions are checked against the count taken before them.
 */
using Client.ObjectProviders;
using Common.Enum;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using Common.Service.ServiceModel.Documents;
using Common.Service.ServiceModel.PointFidelityLeadgerEntry;
using ServiceStack;
using Xunit;

namespace Tests
{
    /// <summary>Stores models that no request of the library adds (ledger entries, document lines) in the stand-in.</summary>
    public class AddOrUpdateSeedRequest : IReturn<ResponseModel>
    {
        /// <summary>
        /// Any Models subclass can go into one request, as the seeded ledger entries, order lines,
        /// statistics and inventory rows below show.
        /// </summary>
        public Models[] Models { get; set; }
    }

    [Collection("server")]
    public class DocsTests
    {
        private readonly ServerFixture _server;

        public DocsTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// Writes the models to the store without going through the client service, so the reads
        /// that follow find them; the response from Reply is ignored.
        /// </summary>
        private void seed(params Models[] models)
        {
            _server.Server.Store.Reply(new AddOrUpdateSeedRequest { Models = models });
        }

        [Fact]
        public void ItemValueLedgerPagesAndSummarises()
        {
            var service = _server.Service;
            seed(new ItemValueLeadgerEntryModel(), new ItemValueLeadgerEntryModel());
            var filter = new ItemValueLeadgerEntryFilter();
            var provider = new ItemValueLeadgerEntryProvider(service, () => filter);
            // The exact count of 2 holds only while no other test in the collection stores item
            // value ledger entries; the loyalty point and item ledger tests below rely on the same
            // rule.
            Assert.Equal(2, provider.FetchCount());
            Assert.Single(provider.FetchRange(1, 1));
            // The service's own list call returns the same two entries as the provider, and the
            // summary call only has to report Result true.
            Assert.Equal(2, service.GetItemValueLeadgerEntry(new ItemValueLeadgerEntryFilter()).ItemValueLeadgerEntryModels.Length);
            Assert.True(service.GetSummaryItemValueLegerEntry(new ItemValueLeadgerEntryFilter()).Result);
        }

        [Fact]
        public void LoyaltyPointsLedgerPagesAndSummarises()
        {
            var service = _server.Service;
            seed(new PointFidelityLeadgerEntryModel(), new PointFidelityLeadgerEntryModel());
            var filter = new PointFidelityLeadgerEntryFilter();
            var provider = new PointFidelityLeadgerEntryProvider(service, () => filter);
            Assert.Equal(2, provider.FetchCount());
            Assert.Single(provider.FetchRange(1, 1));
            Assert.Equal(2, service.GetPointFidelityLeadgerEntry(new PointFidelityLeadgerEntryFilter()).PointFidelityLeadgerEntryModels.Length);
            var summary = service.GetSummaryPointFidelityLegerEntry(new PointFidelityLeadgerEntryFilter());
            Assert.True(summary.Result);
            // Seeded entries with no totals set give a TotalRemains of 0.
            Assert.Equal(0, summary.TotalRemains);
            // TotalRemains is computed on the response object itself, without a server call; for
            // these totals the expected 4 equals 2 + 10 - 1 - 3 - 4.
            var totals = new GetSummaryPointFidelityLegerEntryResponse { TotalPositiveAdjust = 2, TotalCollected = 10, TotalNegativeAdjust = 1, TotalConsuming = 3, TotalExpired = 4 };
            Assert.Equal(4, totals.TotalRemains);
        }

        [Fact]
        public void SupplierOrdersCrudPagingAndMerge()
        {
            var service = _server.Service;
            // AddOrUpdateOrders returns a response whose OrderModel carries the ID the server
            // assigned.
            var first = service.AddOrUpdateOrders(new OrderModel()).OrderModel;
            var second = service.AddOrUpdateOrders(new OrderModel()).OrderModel;
            Assert.NotEqual(first.ID, second.ID);
            Assert.Equal(second.ID, service.GetOrder(second.ID).OrderModel.ID);
            var filter = new OrdersFilter();
            var provider = new OrdersProvider(service, () => filter);
            var count = provider.FetchCount();
            Assert.True(count >= 2);
            Assert.Single(provider.FetchRange(1, 1));
            Assert.Equal(count, service.GetOrders(new OrdersFilter()).OrderModels.Length);
            // After MargeOrders reports success, both orders can still be deleted and the count
            // drops by 2, so the merge removes neither record on this server.
            Assert.True(service.MargeOrders(new[] { first.ID, second.ID }).Result);
            // GetOrderCode returns null from this server.
            Assert.Null(service.GetOrderCode());
            seed(new OrderLineItemModel(), new OrderLineItemModel());
            // Order lines are seeded just before this call, and GetPreOrder with these arguments
            // must report Result true.
            Assert.True(service.GetPreOrder(1, 1, false, false, null).Result);
            Assert.True(service.DeleteOrders(new[] { first, second }).Result);
            Assert.Equal(count - 2, service.GetOrdersCount(new OrdersFilter()));
        }

        [Fact]
        public void ItemLedgerPagesAndSummarises()
        {
            var service = _server.Service;
            seed(new ItemLeadgerEntryModel(), new ItemLeadgerEntryModel());
            var filter = new ItemLeadgerEntryFilter();
            var provider = new ItemLeadgerEntryProvider(service, () => filter);
            Assert.Equal(2, provider.FetchCount());
            Assert.Single(provider.FetchRange(1, 1));
            Assert.Equal(2, service.GetItemLeadgerEntry(new ItemLeadgerEntryFilter()).ItemLeadgerEntryModels.Length);
            Assert.True(service.GetSummaryItemLegerEntry(new ItemLeadgerEntryFilter()).Result);
        }

        [Fact]
        public void DocumentsCrudPagingAndConfirm()
        {
            var service = _server.Service;
            var first = service.AddOrUpdateDocument(new DocumentsModel()).DocumentsModel;
            var second = service.AddOrUpdateDocument(new DocumentsModel()).DocumentsModel;
            Assert.NotEqual(first.ID, second.ID);
            Assert.Equal(first.ID, service.GetDocument(first.ID, true).DocumentsModel.ID);
            // GetDocumentMainDocumentOf for the second document answers with a model that carries
            // the second document's own ID.
            Assert.Equal(second.ID, service.GetDocumentMainDocumentOf(second.ID, false).ID);
            var filter = new DocumentsFilter();
            var provider = new DocumentsProvider(service, () => filter);
            var count = provider.FetchCount();
            Assert.True(count >= 2);
            Assert.Single(provider.FetchRange(1, 1));
            Assert.Equal(count, service.GetDocuments(new DocumentsFilter()).DocumentsModels.Length);
            // Confirmation, the cost check and the XML export all use the first document while it
            // still exists.
            Assert.True(service.ConfirmDoc(first).Result);
            Assert.True(service.GetCheckCostsDocument(new CheckCostsDocumentRequest(first.ID)).Result);
            Assert.True(service.GetDocumentXml(new GetDocumentXmlRequest(first.ID)).Result);
            Assert.True(service.DeleteDocuments(new[] { first.ID, second.ID }).Result);
            Assert.Equal(count - 2, service.GetDocumentsCount(new DocumentsFilter()));
            // Deleting an ID that is already gone reports Result false, so a repeated delete is
            // not treated as success.
            Assert.False(service.DeleteDocuments(new[] { first.ID }).Result);
        }

        [Fact]
        public void CanDeleteDocumentAnswers()
        {
            // Only the Result flag is checked for ID 1.
            Assert.True(_server.Service.CanDeleteDocument(1).Result);
        }

        [Fact]
        public void DocumentLinesTicketsAndImports()
        {
            var service = _server.Service;
            var header = new DocumentLinesModel();
            // header.ID is read after seeding and must equal the ticket header ID that
            // GetSellCashTicket returns.
            seed(header, new DocumentLinesModel());
            var filter = new DocumentLinesFilter();
            var provider = new DocumentLinesProvider(service, () => filter);
            var count = provider.FetchCount();
            Assert.True(count >= 2);
            Assert.Single(provider.FetchRange(1, 1));
            Assert.Equal(count, service.GetDocumentLines(new DocumentLinesFilter()).DocumentLinesModels.Length);
            // With these arguments GetCustDocLineFromTicket returns as many lines as the
            // unfiltered GetDocumentLines, that is, every stored line.
            Assert.Equal(count, service.GetCustDocLineFromTicket(DateTime.Today, 1, "7", "admin", false).DocumentLinesModels.Length);
            var ticket = service.GetSellCashTicket(header.ID);
            Assert.Equal(header.ID, ticket.TicketHeader.ID);
            Assert.True(service.LoadDocLine(1, 2, "D1", null).Result);
            Assert.True(service.LoadDocToImport().Result);
            // No tickets come back for today with these arguments.
            Assert.Empty(service.GetTicketsFromCashDatetime(DateTime.Today, 1, null));
        }

        [Fact]
        public void DocumentSummariesAndStatistics()
        {
            var service = _server.Service;
            var filter = new DocumentsFilter();
            // Each summary runs with an empty filter and only has to report Result true, as does
            // ReSendSellToCedi.
            Assert.True(service.GetSummarySuppInvoice(filter).Result);
            Assert.True(service.GetSummarySuppPackingSlip(filter).Result);
            Assert.True(service.GetSummaryCustInvoice(filter).Result);
            Assert.True(service.GetSummaryCustPackingSlip(filter).Result);
            Assert.True(service.GetSummarySellCashBarrier(filter).Result);
            Assert.True(service.ReSendSellToCedi(1).Result);
            seed(new Common.Model.Statistics.StatisticsModel(), new Common.Model.Statistics.StatisticsModel());
            // Both seeded statistics rows come back for the last seven days with
            // StatisticType.None and an empty filter.
            Assert.Equal(2, service.GetStatistics(StatisticType.None, DateTime.Today.AddDays(-7), DateTime.Today, new StatisticsFilter()).Models.Length);
            seed(new StandardHelper.Models.View.InventaryItems(), new StandardHelper.Models.View.InventaryItems());
            // GetInventaryItems takes no filter and returns both seeded rows.
            Assert.Equal(2, service.GetInventaryItems().InventaryItems.Length);
        }

        [Fact]
        public void GroupsCrudAndPaging()
        {
            var service = _server.Service;
            var first = service.AddOrUpdateGroup(new GroupsModel()).GroupsModel;
            var second = service.AddOrUpdateGroup(new GroupsModel()).GroupsModel;
            Assert.NotEqual(first.ID, second.ID);
            // GetGroup returns the model directly, while GetOrder and GetDocument wrap it in a
            // response.
            Assert.Equal(second.ID, service.GetGroup(second.ID, true).ID);
            var filter = new GroupsFilter();
            var provider = new GroupsProvider(service, () => filter);
            var count = provider.FetchCount();
            Assert.True(count >= 2);
            Assert.Single(provider.FetchRange(1, 1));
            Assert.True(service.DeleteGroups(new[] { first.ID, second.ID }).Result);
            Assert.Equal(count - 2, service.GetGroupsCount(new GroupsFilter()));
        }

        [Fact]
        public void EventsAddListAndDelete()
        {
            var service = _server.Service;
            var first = service.AddOrUpdateEvent(new EventModel()).EventModel;
            var second = service.AddOrUpdateEvent(new EventModel()).EventModel;
            Assert.NotEqual(first.ID, second.ID);
            var filter = new EventsFilter();
            var count = service.GetEvents(filter).EventModels.Length;
            Assert.True(count >= 2);
            // Events have no provider, so paging is checked by setting ItemsPerPage to 1, which
            // limits the list to one event.
            filter.ItemsPerPage = 1;
            Assert.Single(service.GetEvents(filter).EventModels);
            Assert.True(service.DeleteEvents(new[] { first.ID, second.ID }).Result);
            // A fresh filter is used here because the first one now pages a single item.
            Assert.Equal(count - 2, service.GetEvents(new EventsFilter()).EventModels.Length);
        }
    }
}
