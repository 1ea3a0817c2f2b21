/*
 * Checks the printer class at the byte level. The first test starts a separate printer process
 * that listens on a free local port and writes what it receives to a temp file. It then prints
 * text, a justification change, a barcode and a cut over the network and compares that file to the
 * expected bytes. The second test prints to a file path and checks the rules for empty lines,
 * character size, QR codes, the cut and a repeated Print, plus a few label and setting
 * descriptions.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using Common.Enum;
using Common.Printers;
using ESCPOS;
using StandardHelper.Enum;
using Xunit;

namespace Tests
{
    public class PrintTests
    {
        [Fact]
        public void PrintReachesThePrinterStandIn()
        {
            var received = Path.GetTempFileName();
            var exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PrinterStandIn.exe");
            // Port 0 lets the process take any free port and report it on its first output line;
            // standard output is redirected so the test can read that line and the later receipt
            // line.
            var info = new ProcessStartInfo("mono", $"\"{exe}\" --port 0 --out \"{received}\"") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var standIn = Process.Start(info))
            {
                try
                {
                    // The port is the second piece after splitting on ':' and ','; a line of the
                    // form x:5123,y splits into x, 5123 and y.
                    var port = int.Parse(standIn.StandardOutput.ReadLine().Split(':', ',')[1]);
                    var printer = new Printer("127.0.0.1", port);
                    printer.InitPrinter();
                    printer.WriteLine("Caffè 2€");
                    printer.SelectJustification(Justification.CENTER);
                    printer.PrintBarCode(BarCodeType.EAN13, "5901234123457");
                    printer.CloseAndCut(true);
                    printer.Print();
                    // The receipt line is read only after Print, once the process reports its
                    // total; 54 is the length of the expected sequence below, 11 + 9 + 13 + 13 + 8
                    // bytes.
                    Assert.Equal("Received 54 bytes", standIn.StandardOutput.ReadLine());
                }
                finally
                {
                    // Kill sits in finally so the process stops even when an assertion fails, and
                    // the test never leaves it running.
                    standIn.Kill();
                }
            }

            var expected = new byte[] { 0x1B, 0x40, 0x1B, 0x4D, 0, 0x1D, 0x21, 0, 0x1B, 0x61, 0 }
                .Concat(new byte[] { 0x43, 0x61, 0x66, 0x66, 0x8A, 0x20, 0x32, 0xD5, 0x0A })
                .Concat(new byte[] { 0x1B, 0x61, 1, 0x1D, 0x68, 162, 0x1D, 0x77, 3, 0x1D, 0x6B, 0x43, 13 })
                .Concat("5901234123457".Select(c => (byte)c))
                .Concat(new byte[] { 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x1D, 0x56, 0 });
            // The file must match exactly, with no byte added or lost between the network write
            // and the receiving side.
            Assert.Equal(expected, File.ReadAllBytes(received));
            File.Delete(received);
        }

        [Fact]
        public void PrintRules()
        {
            var path = Path.GetTempFileName();
            var printer = new Printer(path);
            // Empty and null lines write no bytes at all, since the expected output starts with
            // the three bytes of SelectCharSize.
            printer.WriteLine("");
            printer.WriteLine(null);
            printer.SelectCharSize(CharSizeWidth.SIZE2X, CharSizeHeight.SIZE2X);
            printer.PrintQRCode("ab");
            printer.CloseAndCut();
            printer.Print();
            var qr = new byte[] { 0x1D, 0x28, 0x6B, 4, 0, 49, 65, 50, 0, 0x1D, 0x28, 0x6B, 3, 0, 49, 67, 4, 0x1D, 0x28, 0x6B, 3, 0, 49, 69, 48,
                0x1D, 0x28, 0x6B, 5, 0, 49, 80, 48, (byte)'a', (byte)'b', 0x1D, 0x28, 0x6B, 3, 0, 49, 81, 48 };
            // The cut at the end differs from the network test's only in its final byte, which
            // follows CloseAndCut's argument.
            Assert.Equal(new byte[] { 0x1D, 0x21, 0x11 }.Concat(qr).Concat(new byte[] { 0x0A, 0x0A, 0x0A, 0x0A, 0x0A, 0x1D, 0x56, 1 }), File.ReadAllBytes(path));

            // A second Print with nothing new leaves the file empty, so Print empties its buffer
            // once written and replaces the file's contents instead of appending.
            printer.Print();
            Assert.Empty(File.ReadAllBytes(path));
            File.Delete(path);

            Assert.Equal("P.IVA", NerpLabels._Labels.Labels.VatNumber);
            Assert.Equal("Tel.", NerpLabels._Labels.Labels.Tel);
            // Each cash setting declares its value type through a CashSettingDescriptorAttribute,
            // read here with GetAttribute.
            Assert.Equal(typeof(int), CashSetting.LastUsedFiscalDocumentId.GetAttribute<CashSettingDescriptorAttribute>().SettingType);
            Assert.Equal(typeof(string), CashSetting.StoreName.GetAttribute<CashSettingDescriptorAttribute>().SettingType);
        }
    }
}
