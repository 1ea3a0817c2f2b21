// Replacement for the ESCPOS package (not served by NuGet): the ESC/POS commands Printer.cs sends, as their real byte sequences.
using System.Text;
using ESCPOS.Utils;

namespace ESCPOS
{
    public static class Commands
    {
        private const byte ESC = 0x1B;
        private const byte GS = 0x1D;

        public static byte[] InitializePrinter => new byte[] { ESC, (byte)'@' };
        public static byte[] LF => new byte[] { 0x0A };
        public static byte[] OpenDrawer => new byte[] { ESC, (byte)'p', 0, 60, 120 };
        public static byte[] PaperCut => new byte[] { GS, (byte)'V', 1 };
        public static byte[] FullPaperCut => new byte[] { GS, (byte)'V', 0 };
        public static byte[] EmphasisON => new byte[] { ESC, (byte)'E', 1 };
        public static byte[] EmphasisOFF => new byte[] { ESC, (byte)'E', 0 };

        public static byte[] SelectUnderlineMode(UnderlineMode underlineMode) => new byte[] { ESC, (byte)'-', (byte)underlineMode };
        public static byte[] SelectLineSpacing(LineSpacing lineSpacing) => new byte[] { ESC, (byte)'3', (byte)lineSpacing };
        public static byte[] DoubleStrike(OnOff @switch) => new byte[] { ESC, (byte)'G', (byte)@switch };
        public static byte[] SelectCharacterFont(Font font) => new byte[] { ESC, (byte)'M', (byte)font };
        public static byte[] SelectInternationalCharacterSet(CharSet charSet) => new byte[] { ESC, (byte)'R', (byte)charSet };
        public static byte[] SelectPrintDirection(Direction direction) => new byte[] { ESC, (byte)'T', (byte)direction };
        public static byte[] Turn90Degrees(ClockwiseDirection clockwiseDirection) => new byte[] { ESC, (byte)'V', (byte)clockwiseDirection };
        public static byte[] SelectCharSize(CharSizeWidth charSizeWidth, CharSizeHeight charSizeHeight) => new byte[] { GS, (byte)'!', (byte)((byte)charSizeWidth | (byte)charSizeHeight) };
        public static byte[] SelectCharSizeWidth(CharSizeWidth charSize) => new byte[] { GS, (byte)'!', (byte)charSize };
        public static byte[] SelectHRIPosition(HRIPosition hriPosition) => new byte[] { GS, (byte)'H', (byte)hriPosition };
        public static byte[] UpsideDown(OnOff @switch) => new byte[] { ESC, (byte)'{', (byte)@switch };
        public static byte[] SelectCodeTable(CodeTable codeTable) => new byte[] { ESC, (byte)'t', (byte)codeTable };
        public static byte[] SelectJustification(Justification justification) => new byte[] { ESC, (byte)'a', (byte)justification };
        public static byte[] SelectPrintMode(PrintMode printMode) => new byte[] { ESC, (byte)'!', (byte)printMode };

        public static byte[] PrintBarCode(BarCodeType barCodeType, string barCode, int heightInDots = 162, BarcodeWidth barcodeWidth = BarcodeWidth.SIZE3)
        {
            var data = Encoding.ASCII.GetBytes(barCode ?? string.Empty);
            var bytes = new List<byte> { GS, (byte)'h', (byte)Math.Max(1, Math.Min(255, heightInDots)), GS, (byte)'w', (byte)barcodeWidth, GS, (byte)'k', (byte)barCodeType, (byte)data.Length };
            bytes.AddRange(data);
            return bytes.ToArray();
        }

        public static byte[] PrintQRCode(string content, QRCodeModel qrCodemodel = QRCodeModel.M12, QRCodeCorrection qrodeCorrection = QRCodeCorrection.M07, QRCodeSize qrCodeSize = QRCodeSize.SIZE4)
        {
            var data = Encoding.UTF8.GetBytes(content ?? string.Empty);
            var store = data.Length + 3;
            var bytes = new List<byte>
            {
                GS, (byte)'(', (byte)'k', 4, 0, 49, 65, (byte)qrCodemodel, 0,
                GS, (byte)'(', (byte)'k', 3, 0, 49, 67, (byte)qrCodeSize,
                GS, (byte)'(', (byte)'k', 3, 0, 49, 69, (byte)qrodeCorrection,
                GS, (byte)'(', (byte)'k', (byte)(store % 256), (byte)(store / 256), 49, 80, 48
            };
            bytes.AddRange(data);
            bytes.AddRange(new byte[] { GS, (byte)'(', (byte)'k', 3, 0, 49, 81, 48 });
            return bytes.ToArray();
        }

        public static void Print(byte[] data, string path)
        {
            data.Print(path);
        }
    }
}
