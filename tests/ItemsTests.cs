using System.Globalization;
using System.Threading;
using Common.Enum;
using Common.Helper;
using Common.Model;
using StandardHelper.Helper;
using Xunit;

namespace Tests
{
    public class ItemsTests
    {
        [Fact]
        public void DeviceRowsGiveBarcodeAndQuantity()
        {
            Assert.Equal("8001234567890", DeviceHelper.GetBarcode("8001234567890|4", DeviceImportType.Nerp));
            Assert.Equal(4, DeviceHelper.GetQuantity("8001234567890|4", DeviceImportType.Nerp));
            Assert.Equal(1, DeviceHelper.GetQuantity("8001234567890|x", DeviceImportType.SepSyrebex));
            Assert.Equal("12345678", DeviceHelper.GetBarcode("0000012345678|2", DeviceImportType.SepFazzoletto));

            var ferd = "I".PadRight(23, ' ') + "8001234567890" + "000012";
            Assert.Equal("8001234567890", DeviceHelper.GetBarcode(ferd, DeviceImportType.Ferd));
            Assert.Equal(12, DeviceHelper.GetQuantity(ferd, DeviceImportType.Ferd));
            Assert.Equal("8001234567890", DeviceHelper.GetBarcode("8001234567890,3", DeviceImportType.Ferd));

            Assert.Equal("567890", DeviceHelper.GetBarcode("8001234567890 7", DeviceImportType.Qiwo));
            Assert.Equal(7, DeviceHelper.GetQuantity("8001234567890 7", DeviceImportType.Qiwo));
            Assert.Equal(1, DeviceHelper.GetQuantity("8001234567890 ", DeviceImportType.Qiwo));

            Assert.Equal("8001234567890", DeviceHelper.GetBarcode("001A 8001234567890  15", DeviceImportType.Mobo));
            Assert.Equal(15, DeviceHelper.GetQuantity("001A 8001234567890  15", DeviceImportType.Mobo));

            Assert.Equal("", DeviceHelper.GetBarcode(" ", DeviceImportType.Nerp));
            Assert.Equal(0, DeviceHelper.GetQuantity(null, DeviceImportType.Nerp));
            Assert.Equal("", DeviceHelper.GetBarcode("short", DeviceImportType.Mobo));
            Assert.Equal(0, DeviceHelper.GetQuantity("8001234567890", DeviceImportType.Nerp));
        }

        [Fact]
        public void DeviceExportRowsFollowTheDevice()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            var item = new ItemForExportDeviceModel { Barcode = "8001234567890", Description = "Milk", Quantity = 3, Price = 1.5 };
            Assert.Equal("Barcode|Descrizione|Stock|Prezzo|Note", DeviceHelper.GetHeaderExport(DeviceImportType.SepSyrebex));
            Assert.Null(DeviceHelper.GetHeaderExport(DeviceImportType.Nerp));
            Assert.Equal("8001234567890|Milk|3.00|1.50|.", DeviceHelper.GetExportRow(DeviceImportType.SepSyrebex, item));
            Assert.Equal("8001234567890|Milk|1.50|1.50", DeviceHelper.GetExportRow(DeviceImportType.Nerp, item));
            Assert.Equal("8001234567890|Milk|1.50|1.50", DeviceHelper.GetExportRow(DeviceImportType.SepFazzoletto, item));
            Assert.Null(DeviceHelper.GetExportRow(DeviceImportType.Mobo, item));
            Assert.Null(DeviceHelper.GetExportRow(DeviceImportType.Nerp, new ItemForExportDeviceModel { Description = "No barcode" }));
            Assert.Null(DeviceHelper.GetExportRow(DeviceImportType.SepSyrebex, null));
        }

        [Fact]
        public void DeviceHashesAndKey()
        {
            Assert.Equal("ba7816bf8f01cfea414140de5dae2223b00361a396177a9cb410ff61f20015ad", DeviceHelper.GetHashString("abc"));
            Assert.Equal(32, DeviceHelper.GetHash("abc").Length);
            var serial = DeviceHelper.GetSerialMother();
            Assert.Equal("Errore", serial);
            Assert.Equal(DeviceHelper.GetHashString(DeviceHelper.GetHashString(serial) + "x"), DeviceHelper.GetKey("x"));
        }

        static BalanceModel Scale(TypeOperation type, string mask, string maskOnBag = null) =>
            new BalanceModel { TypeOperation = type, BalanceGroup = 1, Mask = mask, MaskOnBag = maskOnBag };

        [Fact]
        public void PluBarcodesFollowTheScaleMask()
        {
            var price = Scale(TypeOperation.Sale, "2GUUUUUPPPPPC");
            var weight = Scale(TypeOperation.Return, "2GUUUUUKKKKKC");
            var bag = Scale(TypeOperation.Bag, "9GBBBBBBBBBBC", "8GUUUUUPPPPPC");

            var p = PluHelper.ParseBarcode("2100042012507", new[] { price, weight });
            Assert.True(p.Result && p.IsPlu && !p.IsBag);
            Assert.Same(price, p.Balance);
            Assert.Equal(new int?[] { 1, 42, 1250, null }, new[] { p.BalanceGroup, p.Plu, p.Price, p.Weight });

            var w = PluHelper.ParseBarcode("2100042005007", new[] { weight, price });
            Assert.True(w.IsPlu);
            Assert.Same(weight, w.Balance);
            Assert.Equal(new int?[] { 42, null, 500 }, new[] { w.Plu, w.Price, w.Weight });

            var b = PluHelper.ParseBarcode("9100000001237", new[] { price, bag });
            Assert.True(b.IsBag && !b.IsPlu);
            Assert.Equal(123, b.Bag);

            var onBag = PluHelper.ParseBarcode("8100042012507", new[] { bag });
            Assert.True(onBag.IsPlu);
            Assert.Equal(1250, onBag.Price);

            var otherGroup = PluHelper.ParseBarcode("2200042012507", new[] { price });
            Assert.True(otherGroup.Result);
            Assert.False(otherGroup.IsPlu || otherGroup.IsBag);
            Assert.False(PluHelper.ParseBarcode("8001234567890", new[] { price, bag }).IsPlu);
            Assert.False(PluHelper.ParseBarcode("2100042012507", new BalanceModel[0]).Result);

            var again = PluHelper.ParseBarcodeOnBag("8200042005007", Scale(TypeOperation.Bag, "9GBBBBBBBBBBC", "8GUUUUUKKKKKC"));
            Assert.True(again.Result && again.IsPlu);
            Assert.Equal(new int?[] { 2, 42, 500 }, new[] { again.BalanceGroup, again.Plu, again.Weight });
            Assert.False(PluHelper.ParseBarcodeOnBag("81000420125", bag).Result);
        }
    }
}
