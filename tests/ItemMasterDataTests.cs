/*
 * Exercises the item side of Service against the shared server fixture: numbering and prices,
 * categories, the item master, supplier references, item lists, the handheld import buffer, device
 * export, imports and PLU lookup. Each test takes Service from the fixture and either writes
 * through it or seeds the server's store with Store.Reply. It then reads the data back both
 * directly and through the matching grid provider, whose FetchCount and zero-based FetchRange must
 * agree with the direct calls. Tests in the server collection share one fixture, so ItemMaster
 * measures its count before adding and checks that it returns to that number after deleting.
 */
using Client.ObjectProviders;
using Common.Enum;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Model.Imports;
using Common.Service.ServiceModel.Items;
using StandardHelper.Helper;
using Xunit;

namespace Tests
{
    /// <summary>Items through Service: codes and prices, categories, the item master, supplier references, item lists, the handheld buffer and PLU.</summary>
    [Collection("server")]
    public class ItemMasterDataTests
    {
        /// <summary>
        /// Supplied by xunit from the server collection; it holds Service and the server whose
        /// Store some tests seed directly.
        /// </summary>
        private readonly ServerFixture _server;

        public ItemMasterDataTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void NewCodesAndPrices()
        {
            var service = _server.Service;
            // An ID of -1 names no numbering series, so taking a new item code from it is expected
            // to fail.
            Assert.False(service.TakeNewItemCode(new NumerationsModel { ID = -1, Prefix = "ART" }).Result);
            Assert.True(service.GetDefaultNumerationDefault(NumerationType.SELL_PROMO).Result);
            Assert.Null(service.GetOrderCode());
            Assert.Null(service.GetItemListCode());

            // A price group is saved first so that the price list and the default price group have
            // something to return.
            service.AddOrUpdatePriceGroup(new PriceGroupsModel());
            Assert.NotEmpty(service.GetPriceList());
            Assert.NotNull(service.GetDefaultPriceGroup());
            // GetItemPrice has two forms, by item code and by a long item ID, and each must
            // succeed.
            Assert.True(service.GetItemPrice("A1", 1).Result);
            Assert.True(service.GetItemPrice(5L, 1).Result);
            Assert.True(service.AddOrUpdatePriceTable(5, 2.5, "admin").Result);
        }

        [Fact]
        public void ItemCategoriesCrud()
        {
            var service = _server.Service;
            var first = service.AddOrUpdateItemCategory(new ItemsCategoryModel());
            // The second category is saved with the extra flag set to true, and the page check
            // below still finds it at index 1.
            var second = service.AddOrUpdateItemCategory(new ItemsCategoryModel(), true);
            var filter = new ItemsCategoriesFilter();
            Assert.Equal(2, service.GetItemCategories(filter).Length);
            Assert.Equal(2, service.GetItemCategory(filter).Length);
            var provider = new ItemsCategoriesProvider(service, () => filter);
            Assert.Equal(2, provider.FetchCount());
            // FetchRange takes a zero-based start and a count, so (1, 1) returns only the second
            // category.
            Assert.Equal(second.ID, provider.FetchRange(1, 1).Single().ID);
            Assert.True(service.DeleteIteCategory(first));
            // Deleting the first category leaves one, counted with the same filter object the
            // provider reads.
            Assert.Equal(1, service.GetItemCategoriesCount(filter));
        }

        [Fact]
        public void ItemMaster()
        {
            var service = _server.Service;
            // The three false arguments and the IN_USE state fix the view that every item count
            // below is taken under.
            var filter = new ItemsFilter(false, false, false) { ItemsState = ItemsState.IN_USE };
            // Counts are compared with this baseline, so items already in the shared store do not
            // affect the test.
            var before = service.GetItemsCount(filter).Count;
            Assert.True(service.AddOrUpdateItem(new ItemModel { ID = 9001 }).Result);
            Assert.True(service.AddOrUpdateItem(new ItemModel { ID = 9002 }).Result);
            Assert.Equal(before + 2, service.GetItems(filter).ItemModels.Length);
            // GetItem has two forms, by ID with a filter and by filter alone, and both must return
            // a model.
            Assert.Equal(9002, service.GetItem(9002, filter).ItemModel.ID);
            Assert.NotNull(service.GetItem(filter).ItemModel);
            var provider = new ItemsProvider(service, () => filter);
            Assert.Equal(before + 2, provider.FetchCount());
            Assert.Single(provider.FetchRange(1, 1));
            Assert.True(service.GetItemInfo(9001).Result);
            Assert.Equal(0, service.CheckItem(new ItemModel { ID = 9001 }).MsgCode);
            // A default ItemBulkUpdateModel is applied to both new items before they are removed.
            Assert.True(service.BulkUpdateItems(new long[] { 9001, 9002 }, new ItemBulkUpdateModel(), "admin").Result);
            Assert.Empty(service.GetBrands());
            Assert.Equal(0, service.GetItemCost(9001, 1));
            Assert.True(service.GetItemsStock(new GetItemsStockRequest(DateTime.Today, 1, true, null)).Result);
            Assert.True(service.GetItemVariantStocks(9001, true, null).Result);
            // Removing both IDs must bring the filtered count back to the baseline: for example 5
            // before, 7 after adding, and 5 again here.
            Assert.True(service.DeleteItems(new long[] { 9001, 9002 }).Result);
            Assert.Equal(before, service.GetItemsCount(filter).Count);
        }

        [Fact]
        public void SupplierItemReferences()
        {
            var service = _server.Service;
            Assert.True(service.AddSuppReference(new SupplierReferenceModel()).Result);
            // Two item references are written into the store directly, and the counts of two below
            // come from this pair.
            _server.Server.Store.Reply(new AddOrUpdateSeedRequest { Models = new Models[] { new ItemReferenceModel(), new ItemReferenceModel() } });
            var filter = new ItemsReferenceFilter();
            var provider = new ItemsReferencesProvider(service, () => filter);
            Assert.Equal(2, service.GetItemsReferences(filter).ItemRefModel.Length);
            Assert.Equal(2, provider.FetchCount());
            Assert.Single(provider.FetchRange(1, 1));
            // No reference is expected under these keys, so the response model and both GetItemRef
            // forms come back null.
            Assert.Null(service.GetItemReference(1, "R1").ItemRefModel);
            Assert.Null(service.GetItemRef(1, "R1"));
            Assert.Null(service.GetItemRef(7));
        }

        [Fact]
        public void ItemListsCrud()
        {
            var service = _server.Service;
            // The response's ItemListModel carries the saved list, whose ID is used for the lookup
            // and deletion below.
            var first = service.AddOrUpdateItemList(new ItemListModel()).ItemListModel;
            var second = service.AddOrUpdateItemList(new ItemListModel()).ItemListModel;
            var filter = new ItemListFilter();
            Assert.Equal(2, service.GetItemLists(filter).ItemListModels.Length);
            Assert.Equal(first.ID, service.GetItemList(first.ID).ItemListModel.ID);
            var provider = new ItemListProvider(service, () => filter);
            Assert.Equal(2, provider.FetchCount());
            Assert.Equal(second.ID, provider.FetchRange(1, 1).Single().ID);
            // Requests list prices from seven days ago up to today, with an empty array of IDs.
            Assert.True(service.GetItemListPrice(DateTime.Today.AddDays(-7), DateTime.Today, true, 1, null, new long[0]).Result);
            Assert.True(service.GenerateListFromFilter(new ViewItemFilter(), "Week", 1, "admin").Result);
            // Builds an item list from documents 1 and 2 under reference DOC1.
            Assert.True(service.CreateItemListFromDoc(new long[] { 1, 2 }, "admin", "DOC1").Result);
            Assert.True(service.DeleteItemLists(new[] { first, second }).Result);
            Assert.Equal(0, service.GetItemListsCount(filter));
        }

        [Fact]
        public void HandheldBufferExportImportAndPlu()
        {
            var service = _server.Service;
            var filter = new ImportModelFilter();
            var rows = new[] { "8001234567890|2", "8001234567891|3" };
            // Each ImportModel takes as its ID the quantity parsed from a row, 2 and 3 here,
            // because Nerp rows split the barcode and the quantity at '|'.
            Assert.True(service.UpdateImportedBuffers(rows.Select(r => new ImportModel { ID = DeviceHelper.GetQuantity(r, DeviceImportType.Nerp) }).ToArray()));
            // The handheld's rows reach the buffer through the real server: put them in the stand-in's store.
            var buffered = new[] { new ImportModel(), new ImportModel() };
            _server.Server.Store.Reply(new AddOrUpdateSeedRequest { Models = new Models[] { buffered[0], buffered[1], new ImportDocumentModel() } });
            Assert.Equal(2, service.GetImportedBuffers(filter).Length);
            Assert.Equal(2, service.GetImportedBuffersCount(filter));
            // The distinct view yields a single entry for the two seeded rows, and the mobile
            // provider counts that same single entry.
            Assert.Single(service.GetImportedBuffersDistinct(filter));
            Assert.Equal(1, new ImportMobileProvider(service, () => filter).FetchCount());
            // The IDs are read after seeding, from the same instances that were handed to the
            // store.
            Assert.True(service.DeleteImportedBuffers(buffered.Select(b => b.ID).ToArray()));
            Assert.Equal(0, service.GetImportedBuffersCount(filter));
            // With the buffer already empty, deleting by filter reports false.
            Assert.False(service.DeleteImportedBuffersFromFilter(filter));

            Assert.True(service.GetItemForExportDevice(DeviceImportType.SepSyrebex).Result);

            Assert.True(service.ImportItem(new ItemModel()));
            Assert.True(service.ImportBarcodes(new BarcodeImportModel()));
            Assert.True(service.ImportSuppRef(new SupplierReferenceModel()));
            Assert.True(service.ImportItemPrice(new PriceImportModel()));
            Assert.True(service.ImportItemPlu(new PluImportModel()));
            // Uses reflection to read the ServiceStack Route attribute of two import request
            // types.
            var routes = new[] { typeof(ImportItemPriceRequest), typeof(ImportBarcodesRequest) }.Select(t => (ServiceStack.RouteAttribute)Attribute.GetCustomAttribute(t, typeof(ServiceStack.RouteAttribute))).ToArray();
            // The two imports must post to different paths, and each must accept POST.
            Assert.NotEqual(routes[0].Path, routes[1].Path);
            Assert.All(routes, r => Assert.Contains("POST", r.Verbs));

            // Scale 3 sells by price in group 1, and its mask reads 2100042012507 as PLU 42 with
            // price 1250, the same reading ItemsTests checks.
            var scale = new BalanceModel { ID = 3, TypeOperation = TypeOperation.Sale, BalanceGroup = 1, Mask = "2GUUUUUPPPPPC" };
            Assert.True(service.GetNextBalancePlu(scale.ID).Result);
            // The parsed barcode, not the raw string, is passed to GetItemPlu together with the
            // value 1.
            Assert.True(service.GetItemPlu(PluHelper.ParseBarcode("2100042012507", new[] { scale }), 1).Result);
        }
    }
}
