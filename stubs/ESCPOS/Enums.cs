// Replacement for the ESCPOS package (not served by NuGet): the parameters of the ESC/POS commands, valued as the command bytes.
namespace ESCPOS
{
    public enum OnOff : byte { OFF = 0, ON = 1 }

    public enum Font : byte { FontA = 0, FontB = 1, FontC = 2 }

    public enum Justification : byte { LEFT = 0, CENTER = 1, RIGHT = 2 }

    public enum UnderlineMode : byte { OFF = 0, OneDotThick = 1, TwoDotsThick = 2 }

    public enum LineSpacing : byte { Narrow = 15, Default = 30, Wide = 60 }

    public enum CharSet : byte { USA = 0, France = 1, Germany = 2, UK = 3, DenmarkI = 4, Sweden = 5, Italy = 6, SpainI = 7, Japan = 8, Norway = 9, DenmarkII = 10 }

    public enum Direction : byte { LeftToRight = 0, BottomToTop = 1, RightToLeft = 2, TopToBottom = 3 }

    public enum ClockwiseDirection : byte { OFF = 0, ON = 1 }

    public enum CharSizeWidth : byte { SIZE1X = 0x00, SIZE2X = 0x10, SIZE3X = 0x20, SIZE4X = 0x30, SIZE5X = 0x40, SIZE6X = 0x50, SIZE7X = 0x60, SIZE8X = 0x70 }

    public enum CharSizeHeight : byte { SIZE1X = 0, SIZE2X = 1, SIZE3X = 2, SIZE4X = 3, SIZE5X = 4, SIZE6X = 5, SIZE7X = 6, SIZE8X = 7 }

    public enum HRIPosition : byte { NotPrinted = 0, Above = 1, Below = 2, AboveAndBelow = 3 }

    public enum CodeTable : byte { PC437 = 0, Katakana = 1, PC850 = 2, PC860 = 3, PC863 = 4, PC865 = 5, WPC1252 = 16, PC866 = 17, PC852 = 18, PC858 = 19 }

    [Flags]
    public enum PrintMode : byte { Reset = 0, FontB = 1, Emphasized = 8, DoubleHeight = 16, DoubleWidth = 32, Underline = 128 }

    public enum BarCodeType : byte { UPC_A = 65, UPC_E = 66, EAN13 = 67, EAN8 = 68, CODE39 = 69, ITF = 70, CODABAR = 71, CODE93 = 72, CODE128 = 73 }

    public enum BarcodeWidth : byte { SIZE2 = 2, SIZE3 = 3, SIZE4 = 4, SIZE5 = 5, SIZE6 = 6 }

    public enum QRCodeModel : byte { M1 = 49, M12 = 50, MICRO = 51 }

    public enum QRCodeCorrection : byte { M07 = 48, M15 = 49, M25 = 50, M30 = 51 }

    public enum QRCodeSize : byte { SIZE1 = 1, SIZE2 = 2, SIZE3 = 3, SIZE4 = 4, SIZE5 = 5, SIZE6 = 6, SIZE7 = 7, SIZE8 = 8 }
}
