/*
 * Exercises the client's payment, payment ledger, payment method, payment type, rate and gift card
 * calls against the shared test server, both directly through the service and through the paging
 * providers that grids use. Tests that add records first take the provider's count and then check
 * that it drops by exactly the number deleted, because other tests in the same collection write to
 * the same server store. Ledger entries and rates have no add call here, so seed places them in
 * the server's store before they are read back. The last test checks the empty result that each
 * call and provider gives on failure.
 */
using Client.ObjectProviders;
using Client.Services;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using ServiceStack;
using VisualApplicationFramework.Controls.Virtualization;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Joins the xUnit collection that shares one ServerFixture, so this class and the other server
    /// tests run one after another against one server and one logged-in client, never in parallel.
    /// </summary>
    [Collection("server")]
    public class PaymentsTests
    {
        private readonly ServerFixture _server;

        public PaymentsTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>The client writes no ledger entries or rates: they are put in the stand-in's store as the real server would.</summary>
        public class AddOrUpdateSeedRequest : IReturn<ResponseModel>
        {
            /// <summary>
            /// The records to put in the store; the two seeding tests here pass ledger entries in
            /// one and rates in the other.
            /// </summary>
            public Models[] Models { get; set; }
        }

        /// <summary>
        /// Hands the request straight to the server's store without going through the client
        /// service, so the records exist before any provider or service call reads them.
        /// </summary>
        private void seed(params Models[] models)
        {
            _server.Server.Store.Reply(new AddOrUpdateSeedRequest { Models = models });
        }

        [Fact]
        public void PaymentsCrudConfirmAndSummary()
        {
            var service = _server.Service;
            var first = service.AddOrUpdatePayment(new PaymentsModel()).PaymentsModel;
            var second = service.AddOrUpdatePayment(new PaymentsModel()).PaymentsModel;
            // Each AddOrUpdate on a blank model must receive its own ID from the server; both IDs
            // are used again to delete the pair.
            Assert.NotEqual(first.ID, second.ID);
            Assert.Equal(second.ID, service.GetPayment(second.ID).PaymentsModel.ID);
            // An ID that was never added makes the call report failure through Result rather than
            // throw.
            Assert.False(service.GetPayment(99999).Result);
            var filter = new PaymentsFilter();
            var provider = new PaymentsProvider(service, () => filter);
            // The count is a baseline of at least the two new payments, since records from other
            // tests may already be present.
            var count = provider.FetchCount();
            Assert.True(count >= 2);
            // FetchRange takes a start index and a size; start 1 and size 1 with at least two
            // records must return exactly one row.
            Assert.Single(provider.FetchRange(1, 1));
            Assert.True(service.ConfirmPayment(first).Result);
            Assert.True(service.GetSummaryPayments(filter).Result);
            Assert.True(service.DeletePayments(new[] { first, second }));
            // The count after deleting both must be the baseline minus two, so a baseline of 5
            // must fall to 3.
            Assert.Equal(count - 2, service.GetPaymentsCount(filter));
        }

        [Fact]
        public void PaymentLedgerPagesAndSums()
        {
            // Seeds exactly three entries; the exact counts below assume no other test leaves
            // ledger entries in the shared store.
            seed(new PaymentsLeadgerEntryModel(), new PaymentsLeadgerEntryModel(), new PaymentsLeadgerEntryModel());
            var service = _server.Service;
            var filter = new PaymentsLeadgerEntryFilter();
            var provider = new PaymentsLeadgerEntryProvider(service, () => filter);
            Assert.Equal(3, provider.FetchCount());
            // With three entries, start 2 and size 2 ask for indices 2 and 3, but only index 2
            // exists, so the page holds one entry: the start is zero-based and a short last page
            // is trimmed.
            var page = provider.FetchRange(2, 2);
            Assert.Single(page);
            // A fresh filter returns all three entries in one call, so the service call is not
            // limited to the provider's page size.
            Assert.Equal(3, service.GetPaymentLeadgerEntry(new PaymentsLeadgerEntryFilter()).PaymentsLeadgerEntryModels.Length);
            Assert.True(service.GetSummaryPaymentsLegerEntry(filter).Result);
        }

        [Fact]
        public void PaymentMethodsAndTypesCrud()
        {
            var service = _server.Service;
            var cash = service.AddOrUpdatePaymentMethod(new PaymentMethodsModel());
            var card = service.AddOrUpdatePaymentMethod(new PaymentMethodsModel());
            Assert.Equal(card.ID, service.GetPaymentMethod(card.ID).PayemMethod.ID);
            var methods = new PaymentMethodsFilter();
            var methodsProvider = new PaymentMethodsProvider(service, () => methods);
            var methodCount = methodsProvider.FetchCount();
            Assert.True(methodCount >= 2);
            // Start 0 and size 2 must return both rows once at least two exist.
            Assert.Equal(2, methodsProvider.FetchRange(0, 2).Count);
            Assert.True(service.DeletePaymentMethods(new[] { cash, card }));
            Assert.Equal(methodCount - 2, service.GetPaymentMethodsCount(methods));

            // Like the method calls, and unlike payments and gift cards, AddOrUpdatePaymentType
            // returns the model itself, so its ID is read without unwrapping a response.
            var once = service.AddOrUpdatePaymentType(new PaymentTypesModel());
            var monthly = service.AddOrUpdatePaymentType(new PaymentTypesModel());
            Assert.Equal(once.ID, service.GetPaymentType(once.ID).PaymentTypesModel.ID);
            var types = new PaymentTypeFilter();
            var typesProvider = new PaymentTypesProvider(service, () => types);
            var typeCount = typesProvider.FetchCount();
            Assert.True(typeCount >= 2);
            Assert.Single(typesProvider.FetchRange(1, 1));
            // DeletePaymentType takes the whole array and reports one bool for both types.
            Assert.True(service.DeletePaymentType(new[] { once, monthly }));
            Assert.Equal(typeCount - 2, service.GetPaymentTypesCount(types));
        }

        [Fact]
        public void RatesPagePayAndSum()
        {
            var first = new RatesModel();
            // first is kept so that the GetRate lookup below uses the ID it carries once it has
            // been seeded.
            seed(first, new RatesModel());
            var service = _server.Service;
            var filter = new RatesFilter();
            var provider = new RatesProvider(service, () => filter);
            // The exact count of 2 assumes no other test seeds rates into the shared store; a page
            // of size 5 from start 0 then returns only the 2 that exist.
            Assert.Equal(2, provider.FetchCount());
            Assert.Equal(2, provider.FetchRange(0, 5).Count);
            Assert.Equal(first.ID, service.GetRate(first.ID).RatesModel.ID);
            Assert.True(service.PaymentRate(first, "Bank transfer", DateTime.Today).Result);
            Assert.True(service.GetSummaryRates(filter).Result);
        }

        [Fact]
        public void GiftCardsCrud()
        {
            var service = _server.Service;
            // Gift cards, like payments, come back wrapped in a response, so the model is taken
            // from GiftCardsModel; the get call answers in GiftCardModel.
            var first = service.AddOrUpdateGiftCard(new GiftCardsModel()).GiftCardsModel;
            var second = service.AddOrUpdateGiftCard(new GiftCardsModel()).GiftCardsModel;
            Assert.Equal(second.ID, service.GetGiftCard(second.ID).GiftCardModel.ID);
            var filter = new GiftCardsFilter();
            var provider = new GiftCardsProvider(service, () => filter);
            var count = provider.FetchCount();
            Assert.True(count >= 2);
            Assert.Single(provider.FetchRange(1, 1));
            // Unlike the payment deletes, DeleteGiftCards and GetGiftCardsCount return responses,
            // so the test reads Result and Count from them.
            Assert.True(service.DeleteGiftCards(new[] { first, second }).Result);
            Assert.Equal(count - 2, service.GetGiftCardsCount(filter).Count);
        }

        [Fact]
        public void FailedCallsTakeTheirErrorPath()
        {
            // Uses the right user with a wrong password; Connect asserts a login only when the
            // connection succeeds, so this manager's calls are all expected to fail.
            var offline = new Service(_server.Connect(ServerFixture.User, "wrong"));
            // Each failing call returns its own empty value: null for list and summary responses,
            // 0 for counts and false for deletes.
            Assert.Null(offline.GetPayments(new PaymentsFilter()));
            Assert.Null(offline.GetSummaryPaymentsLegerEntry(new PaymentsLeadgerEntryFilter()));
            Assert.Equal(0, offline.GetPaymentTypesCount(new PaymentTypeFilter()));
            Assert.False(offline.DeletePaymentMethods(new[] { new PaymentMethodsModel() }));

            // A filter of the wrong type makes the rates provider count 0 instead of throwing,
            // even on a working service.
            Assert.Equal(0, new RatesProvider(_server.Service, () => new PaymentsFilter()).FetchCount());
            // A filter factory that returns null yields an empty page.
            Assert.Empty(new PaymentsProvider(_server.Service, () => null).FetchRange(0, 10));
            // The same provider type over the failed connection must also give 0 and an empty
            // page.
            var failing = new PaymentsProvider(offline, () => new PaymentsFilter());
            Assert.Equal(0, failing.FetchCount());
            Assert.Empty(failing.FetchRange(0, 10));

            // A failed page is an empty page, never null, in every grid that pages a response's list.
            failsEmpty(new PaymentsLeadgerEntryProvider(offline, () => new PaymentsLeadgerEntryFilter()));
            failsEmpty(new PointFidelityLeadgerEntryProvider(offline, () => new PointFidelityLeadgerEntryFilter()));
            failsEmpty(new ItemValueLeadgerEntryProvider(offline, () => new ItemValueLeadgerEntryFilter()));
            failsEmpty(new ItemLeadgerEntryProvider(offline, () => new ItemLeadgerEntryFilter()));
            failsEmpty(new ItemsLotsAndExpirationsProvider(offline, () => new ItemLotsAndExpirationsFilter()));
            failsEmpty(new ItemListProvider(offline, () => new ItemListFilter()));
            failsEmpty(new ItemVariantProvider(offline, () => new ItemVariantFilter()));
            failsEmpty(new ImportMobileProvider(offline, () => new ImportModelFilter()));
            failsEmpty(new AccountingLeadgerEntryProvider(offline, () => new AccountingLeadgerEntryFilter()));
        }

        /// <summary>
        /// Generic over the item type, so one helper covers every provider built on IItemsProvider;
        /// start 0 and size 10 ask for a first page that must come back with no items.
        /// </summary>
        private static void failsEmpty<T>(IItemsProvider<T> provider)
        {
            Assert.Equal(0, provider.FetchCount());
            Assert.Empty(provider.FetchRange(0, 10));
        }
    }
}
