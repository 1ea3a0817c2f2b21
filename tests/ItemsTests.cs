/*
 * Checks the static helpers that turn handheld scanner rows, device export rows, hashes and scale
 * barcodes into values, then the server-backed numbering, price group, variant, lot, view,
 * promotion and scale services. ItemsTests needs no server, because DeviceHelper and PluHelper are
 * called with literal input. ItemsServerTests joins the server collection and follows the write,
 * read, page and delete pattern of the other server tests, checking direct counts against the grid
 * providers. The scale test ends by parsing barcodes with scales read back from the server, which
 * ties the two halves together.
 */
using System.Globalization;
using System.Threading;
using Client.ObjectProviders;
using Common.Enum;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Balances;
using Common.Service.ServiceModel.Request.Items;
using StandardHelper.Helper;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Takes no fixture; every test calls the static helpers with fixed input.
    /// </summary>
    public class ItemsTests
    {
        [Fact]
        public void DeviceRowsGiveBarcodeAndQuantity()
        {
            // Nerp rows split at '|', with the barcode before it and the quantity after it, so
            // '8001234567890|4' gives that barcode and 4.
            Assert.Equal("8001234567890", DeviceHelper.GetBarcode("8001234567890|4", DeviceImportType.Nerp));
            Assert.Equal(4, DeviceHelper.GetQuantity("8001234567890|4", DeviceImportType.Nerp));
            // For SepSyrebex, a quantity that is not a number ('x' here) counts as 1.
            Assert.Equal(1, DeviceHelper.GetQuantity("8001234567890|x", DeviceImportType.SepSyrebex));
            // SepFazzoletto drops leading zeros, so 0000012345678 gives 12345678.
            Assert.Equal("12345678", DeviceHelper.GetBarcode("0000012345678|2", DeviceImportType.SepFazzoletto));

            // A fixed-width Ferd row has 23 header characters starting with I, then the 13-digit
            // barcode at offset 23, then a six-digit quantity, so 000012 is read as 12.
            var ferd = "I".PadRight(23, ' ') + "8001234567890" + "000012";
            Assert.Equal("8001234567890", DeviceHelper.GetBarcode(ferd, DeviceImportType.Ferd));
            Assert.Equal(12, DeviceHelper.GetQuantity(ferd, DeviceImportType.Ferd));
            // Ferd also accepts a comma-separated row of barcode and quantity.
            Assert.Equal("8001234567890", DeviceHelper.GetBarcode("8001234567890,3", DeviceImportType.Ferd));
            Assert.Equal(9, DeviceHelper.GetQuantity("8054321098765,9", DeviceImportType.Ferd));

            // Qiwo keeps only the last six characters of the barcode field, so 8001234567890 gives
            // 567890, and the quantity follows a space.
            Assert.Equal("567890", DeviceHelper.GetBarcode("8001234567890 7", DeviceImportType.Qiwo));
            Assert.Equal(7, DeviceHelper.GetQuantity("8001234567890 7", DeviceImportType.Qiwo));
            // When nothing follows the space, the Qiwo quantity defaults to 1.
            Assert.Equal(1, DeviceHelper.GetQuantity("8001234567890 ", DeviceImportType.Qiwo));

            // This Mobo row starts with the field 001A, then the barcode, then the quantity 15
            // after two spaces.
            Assert.Equal("8001234567890", DeviceHelper.GetBarcode("001A 8001234567890  15", DeviceImportType.Mobo));
            Assert.Equal(15, DeviceHelper.GetQuantity("001A 8001234567890  15", DeviceImportType.Mobo));

            // Bad input gives empty values, not exceptions: a blank row gives an empty barcode, a
            // null row gives quantity 0, a too-short Mobo row gives an empty barcode, and a Nerp
            // row without '|' gives quantity 0.
            Assert.Equal("", DeviceHelper.GetBarcode(" ", DeviceImportType.Nerp));
            Assert.Equal(0, DeviceHelper.GetQuantity(null, DeviceImportType.Nerp));
            Assert.Equal("", DeviceHelper.GetBarcode("short", DeviceImportType.Mobo));
            Assert.Equal(0, DeviceHelper.GetQuantity("8001234567890", DeviceImportType.Nerp));
        }

        [Fact]
        public void DeviceExportRowsFollowTheDevice()
        {
            // Fixes the culture so that decimals in the expected rows use '.', whatever the
            // machine's culture is.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var item = new ItemForExportDeviceModel { Barcode = "8001234567890", Description = "Milk", Quantity = 3, Price = 1.5 };
            // Only SepSyrebex writes a header line; Nerp has none, so the result is null.
            Assert.Equal("Barcode|Descrizione|Stock|Prezzo|Note", DeviceHelper.GetHeaderExport(DeviceImportType.SepSyrebex));
            Assert.Null(DeviceHelper.GetHeaderExport(DeviceImportType.Nerp));
            // A SepSyrebex row holds the barcode, the description, quantity 3 and price 1.5 each
            // with two decimals, then '.' in the note column.
            Assert.Equal("8001234567890|Milk|3.00|1.50|.", DeviceHelper.GetExportRow(DeviceImportType.SepSyrebex, item));
            // Nerp and SepFazzoletto put the price in both numeric columns, so quantity 3 does not
            // appear.
            Assert.Equal("8001234567890|Milk|1.50|1.50", DeviceHelper.GetExportRow(DeviceImportType.Nerp, item));
            Assert.Equal("8001234567890|Milk|1.50|1.50", DeviceHelper.GetExportRow(DeviceImportType.SepFazzoletto, item));
            // Mobo exports no rows, and an item without a barcode or a null item also gives null
            // instead of a row.
            Assert.Null(DeviceHelper.GetExportRow(DeviceImportType.Mobo, item));
            Assert.Null(DeviceHelper.GetExportRow(DeviceImportType.Nerp, new ItemForExportDeviceModel { Description = "No barcode" }));
            Assert.Null(DeviceHelper.GetExportRow(DeviceImportType.SepSyrebex, null));
        }

        [Fact]
        public void DeviceHashesAndKey()
        {
            // Pins GetHashString for 'abc' to a fixed 64-character lowercase hex value and GetHash
            // to 32 bytes.
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", DeviceHelper.GetHashString("abc"));
            Assert.Equal(32, DeviceHelper.GetHash("abc").Length);
            var serial = DeviceHelper.GetSerialMother();
            // Here the serial lookup yields the text Errore, and the key below is still built from
            // it.
            Assert.Equal("Errore", serial);
            // GetKey(x) hashes the hash string of the serial followed by x, a two-step chain.
            Assert.Equal(DeviceHelper.GetHashString(DeviceHelper.GetHashString(serial) + "x"), DeviceHelper.GetKey("x"));
        }

        /// <summary>
        /// Builds a scale in group 1 with the given operation, main mask and optional bag mask; the
        /// ID stays at its default.
        /// </summary>
        static BalanceModel Scale(TypeOperation type, string mask, string maskOnBag = null) =>
            new BalanceModel { TypeOperation = type, BalanceGroup = 1, Mask = mask, MaskOnBag = maskOnBag };

        [Fact]
        public void PluBarcodesFollowTheScaleMask()
        {
            // Each 13-character mask works the same way: the leading digit and the G digit must
            // match, the U digits give the PLU, P the price, K the weight and B the bag number.
            var price = Scale(TypeOperation.Sale, "2GUUUUUPPPPPC");
            var weight = Scale(TypeOperation.Return, "2GUUUUUKKKKKC");
            var bag = Scale(TypeOperation.Bag, "9GBBBBBBBBBBC", "8GUUUUUPPPPPC");

            // Under 2GUUUUUPPPPPC, the barcode 2100042012507 gives G=1, UUUUU=00042 for PLU 42 and
            // PPPPP=01250 for price 1250, and with no K digits the weight stays null.
            var p = PluHelper.ParseBarcode("2100042012507", new[] { price, weight });
            Assert.True(p.Result && p.IsPlu && !p.IsBag);
            // Both the price and weight scales match prefix 2 and group 1, so the first scale in
            // the array wins: price here, and weight in the next case where the order is swapped.
            Assert.Same(price, p.Balance);
            Assert.Equal(new int?[] { 1, 42, 1250, null }, new[] { p.BalanceGroup, p.Plu, p.Price, p.Weight });

            var w = PluHelper.ParseBarcode("2100042005007", new[] { weight, price });
            Assert.True(w.IsPlu);
            Assert.Same(weight, w.Balance);
            // Under KKKKK, the digits 00500 become weight 500 and the price stays null.
            Assert.Equal(new int?[] { 42, null, 500 }, new[] { w.Plu, w.Price, w.Weight });

            // 9100000001237 matches only the bag scale: its ten B digits, 0000000123, give bag
            // 123, and a bag barcode is not a PLU.
            var b = PluHelper.ParseBarcode("9100000001237", new[] { price, bag });
            Assert.True(b.IsBag && !b.IsPlu);
            Assert.Equal(123, b.Bag);

            // A barcode starting with 8 is read with the bag scale's MaskOnBag, which gives price
            // 1250 as in the price case.
            var onBag = PluHelper.ParseBarcode("8100042012507", new[] { bag });
            Assert.True(onBag.IsPlu);
            Assert.Equal(1250, onBag.Price);

            // The G digit is 2 but the scale is in group 1, so nothing matches: Result is false
            // and Balance and BalanceGroup stay null.
            var otherGroup = PluHelper.ParseBarcode("2200042012507", new[] { price });
            Assert.False(otherGroup.Result || otherGroup.IsPlu || otherGroup.IsBag);
            Assert.Null(otherGroup.Balance);
            Assert.Null(otherGroup.BalanceGroup);
            // The ordinary barcode 8001234567890 has 0 in the G position under MaskOnBag, not 1,
            // so it is not a PLU; an empty scale array never matches.
            Assert.False(PluHelper.ParseBarcode("8001234567890", new[] { price, bag }).IsPlu);
            Assert.False(PluHelper.ParseBarcode("2100042012507", new BalanceModel[0]).Result);

            // ParseBarcodeOnBag does not check the group: the scale is in group 1, yet the
            // barcode's G digit 2 comes back as BalanceGroup, along with PLU 42 and weight 500.
            var again = PluHelper.ParseBarcodeOnBag("8200042005007", Scale(TypeOperation.Bag, "9GBBBBBBBBBBC", "8GUUUUUKKKKKC"));
            Assert.True(again.Result && again.IsPlu);
            Assert.Equal(new int?[] { 2, 42, 500 }, new[] { again.BalanceGroup, again.Plu, again.Weight });
            // An 11-digit barcode is shorter than the 13-character mask, so parsing fails.
            Assert.False(PluHelper.ParseBarcodeOnBag("81000420125", bag).Result);
            // Only MaskOnBag is needed here; the main mask is null.
            var bagOnly = PluHelper.ParseBarcodeOnBag("8200042005007", Scale(TypeOperation.Bag, null, "8GUUUUUKKKKKC"));
            Assert.True(bagOnly.IsPlu);
            Assert.Equal(500, bagOnly.Weight);
        }
    }

    /// <summary>
    /// The server half of the item tests, sharing the server collection's fixture and its store.
    /// </summary>
    [Collection("server")]
    public class ItemsServerTests
    {
        private readonly ServerFixture _server;

        public ItemsServerTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void NumberingSeriesCrudAndCodes()
        {
            var service = _server.Service;
            // Series ART starts at 41 and PRM at 7; the response's NumerationsModel for ART is
            // kept so that a code can be taken from it later.
            var first = service.AddOrUpdateItemPrefix(new NumerationsModel { Prefix = "ART", Number = 41 }).NumerationsModel;
            service.AddOrUpdateItemPrefix(new NumerationsModel { Prefix = "PRM", Number = 7 });
            var filter = new NumerationsFilter();
            Assert.Equal(2, service.GetItemPrefix(filter).NumerationsModels.Length);
            Assert.Equal(2, service.GetItemPrefixCount(filter).Count);
            var provider = new NumerationsProvider(service, () => filter);
            Assert.Equal(2, provider.FetchCount());
            // GetNumerationCode joins the prefix and the number, so the second series reads PRM7.
            Assert.Equal("PRM7", provider.FetchRange(1, 1).Single().GetNumerationCode());
            // Taking a code advances the series first, so 41 becomes 42 and the code is ART42.
            Assert.Equal("ART42", service.TakeItemPrefix(first).NumerationsModel.GetNumerationCode());
            Assert.True(service.DeleteItemPrefix(new[] { first }).Result);
            Assert.Equal(1, service.GetItemPrefixCount(filter).Count);
            // With ART deleted, each sell promo call advances the remaining PRM series in turn,
            // from 7 to 8 and then to 9.
            Assert.Equal("PRM8", service.TakeSellPromoCode());
            Assert.Equal("PRM9", service.TakeSellPromoCode());
        }

        [Fact]
        public void PriceGroupsCrud()
        {
            var service = _server.Service;
            var first = service.AddOrUpdatePriceGroup(new PriceGroupsModel());
            var second = service.AddOrUpdatePriceGroup(new PriceGroupsModel());
            // The provider reads this same filter object on every fetch.
            var filter = new PriceGroupsFilter("", null, false, false);
            // The price groups come back in the order they were saved, first and then second.
            Assert.Equal(new[] { first.ID, second.ID }, service.GetPriceGroups(filter).Select(p => p.ID));
            var provider = new PriceGroupsProvider(service, () => filter);
            Assert.Equal(2, provider.FetchCount());
            Assert.Equal(second.ID, provider.FetchRange(1, 1).Single().ID);
            Assert.True(service.DeletePriceGroups(new[] { first }));
            Assert.Equal(1, service.GetPriceGroupsCount(filter));
        }

        [Fact]
        public void ItemVariantsCrud()
        {
            var service = _server.Service;
            var first = service.AddOrUpdateItemVariant(new ItemVariantModel()).ItemVariantModel;
            var second = service.AddOrUpdateItemVariant(new ItemVariantModel()).ItemVariantModel;
            var filter = new ItemVariantFilter();
            Assert.Equal(2, service.GetItemVariants(filter).ItemVariantModels.Length);
            Assert.Equal(2, service.GetVariantsCount(filter));
            Assert.Equal(second.ID, service.GetItemVariant(second.ID).ItemVariantModel.ID);
            var provider = new ItemVariantProvider(service, () => filter);
            Assert.Equal(2, provider.FetchCount());
            // Here a page starting at 0 with size 1 is checked, which returns the first variant.
            Assert.Equal(first.ID, provider.FetchRange(0, 1).Single().ID);
            Assert.True(service.DeleteItemVariants(new[] { first, second }).Result);
            Assert.Equal(0, service.GetItemVariantCount(filter));
            // A response built from null reports Result false.
            Assert.False(new Common.Service.ServiceModel.GetItemVariantCountResponse(null).Result);
        }

        [Fact]
        public void LotsAndExpiryDates()
        {
            var service = _server.Service;
            var filter = new ItemLotsAndExpirationsFilter();
            var provider = new ItemsLotsAndExpirationsProvider(service, () => filter);
            // No lots are created, so the list, the count and a page of ten are all empty, yet
            // UpdateLotAndExp for IDs 1 and 2 still reports success.
            Assert.Empty(service.GetItemLotsAndExpirations(filter).LotsAndExpirationModels);
            Assert.Equal(0, provider.FetchCount());
            Assert.Empty(provider.FetchRange(0, 10));
            Assert.True(service.UpdateLotAndExp(new[] { new ItemLotsAndExpirationModel { ID = 1 }, new ItemLotsAndExpirationModel { ID = 2 } }));
        }

        [Fact]
        public void ItemAndMeatControlViews()
        {
            var service = _server.Service;
            // Neither view lookup finds a row for these keys, so both return null.
            Assert.Null(service.GetViewItem(5, "A1", "2001234000000", 1));
            Assert.Null(service.GetViewItemReference(1, null, "R1", "A1", "2001234000000", "Milk"));
            var items = new ViewItemsProvider(service, () => new ViewItemFilter());
            var references = new ViewItemReferencesProvider(service, () => new ViewItemReferenceFilter());
            var meat = new ViewMeatControlsProvider(service, () => new ViewMeatControlFilter());
            // Each view provider gets a fresh filter from its lambda and counts zero rows.
            Assert.Equal(new[] { 0, 0, 0 }, new[] { items.FetchCount(), references.FetchCount(), meat.FetchCount() });
            Assert.Empty(items.FetchRange(0, 10));
            Assert.Empty(references.FetchRange(0, 10));
            Assert.Empty(meat.FetchRange(0, 10));
        }

        [Fact]
        public void SalesPromotionsCrudAndItems()
        {
            var service = _server.Service;
            var first = service.AddOrUpdateSellPromo(new SellPromoModel()).SellPromoModel;
            var second = service.AddOrUpdateSellPromo(new SellPromoModel()).SellPromoModel;
            var filter = new SellPromoFilter();
            Assert.Equal(2, service.GetSellPromos(filter).SellPromoModels.Length);
            var provider = new SellPromoProvider(service, () => filter);
            Assert.Equal(2, provider.FetchCount());
            Assert.Equal(second.ID, provider.FetchRange(1, 1).Single().ID);
            Assert.True(service.DeleteSellPromos(new[] { first }));
            Assert.Equal(1, service.GetSellPromosCount(filter));

            // Items are posted straight through EncryptedClient instead of Service, and GetItems
            // without a filter must see at least these two.
            _server.Manager.EncryptedClient.Post(new AddOrUpdateItemRequest(new ItemModel()));
            _server.Manager.EncryptedClient.Post(new AddOrUpdateItemRequest(new ItemModel()));
            Assert.True(service.GetItems().Length >= 2);
        }

        [Fact]
        public void ScalesListAndParseTheirBarcodes()
        {
            var service = _server.Service;
            // Two scales are posted directly, a price scale and a bag scale, both in group 1.
            _server.Manager.EncryptedClient.Post(new AddOrUpdateBalanceRequest(new BalanceModel { TypeOperation = TypeOperation.Sale, BalanceGroup = 1, Mask = "2GUUUUUPPPPPC" }));
            _server.Manager.EncryptedClient.Post(new AddOrUpdateBalanceRequest(new BalanceModel { TypeOperation = TypeOperation.Bag, BalanceGroup = 1, Mask = "9GBBBBBBBBBBC" }));
            var filter = new BalancesFilter("", null, false, false);
            var balances = service.GetBalances(filter);
            Assert.Equal(2, service.GetBalancesCount(filter));
            var provider = new BalancesProvider(service, () => filter);
            Assert.Equal(2, provider.FetchCount());
            // The bag scale was posted second, so it sits at index 1.
            Assert.Equal(TypeOperation.Bag, provider.FetchRange(1, 1).Single().TypeOperation);
            // Scales read back from the server parse barcodes just as the in-memory ones do,
            // giving PLU 42 and bag 123.
            Assert.Equal(42, PluHelper.ParseBarcode("2100042012507", balances).Plu);
            Assert.Equal(123, PluHelper.ParseBarcode("9100000001237", balances).Bag);
        }
    }
}
