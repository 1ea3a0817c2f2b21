/*
 * Maps an RGB colour to the nearest entry of a named-colour palette, the one with the smallest
 * mean squared channel difference, and converts between channel values, "#"-prefixed hex strings
 * and a packed integer. The hex and BGR entry points only parse or reorder channels before handing
 * off to getColorNameFromRgb, which scans the whole palette and returns a copy of the winner. The
 * three public static lists are the palettes callers pass in, and GetColorPorRev always uses
 * ColorsListExtend. The lists are public and mutable, so any change to them is seen by every later
 * lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Common.Helper.Extention;

namespace Common.Helper
{
    public static class ColorHelper
    {
        /// <summary>
        /// Averages the squared red, green and blue differences with integer division, so the
        /// result is truncated. For pixel (10, 20, 30) against Red (255, 0, 0): 245² + 20² + 30² =
        /// 60025 + 400 + 900 = 61325, and 61325 / 3 = 20441.
        /// </summary>
        public static int ComputeMSE(int pixR, int pixG, int pixB, ColorName colorName)
        {
            return (((pixR - colorName.R) * (pixR - colorName.R) + (pixG - colorName.G) * (pixG - colorName.G) + (pixB - colorName.B) * (pixB - colorName.B)) / 3);
        }

        /// <summary>
        /// Linear scan that keeps the entry with the smallest ComputeMSE. The comparison is strict,
        /// so on a tie the earliest entry in the array wins. An empty array leaves colorName null,
        /// and the method then returns null.
        /// </summary>
        public static ColorName getColorNameFromRgb(int r, int g, int b, ColorName[] colorsList)
        {
            ColorName colorName = null;
            // With channels in 0-255 the largest possible distance is 65025, so the first entry
            // always replaces this starting value.
            var minMSE = int.MaxValue;
            foreach (var c in colorsList)
            {
                var mse = ComputeMSE(r, g, b, c);
                if (mse < minMSE)
                {
                    minMSE = mse;
                    colorName = c;
                }
            }
            // Returns a copy made by the ColorName copy constructor, so a caller can change the
            // result without altering the palette entry.
            if (colorName != null)
                return new ColorName(colorName);

            return null;
        }

        /// <summary>
        /// Reads red, green and blue from characters 1-2, 3-4 and 5-6 through ToIntFromHex. The
        /// character at index 0 is not read, and anything past index 6 is ignored. Strings shorter
        /// than 7 characters return null before any parsing. The list is copied to an array for the
        /// shared scan.
        /// </summary>
        public static ColorName getColorNameFromHexRgb(string hexColor, List<ColorName> colorsList)
        {
            if (hexColor.Length < 7)
                return null;
            int r = hexColor.Substring(1, 2).ToIntFromHex();
            int g = hexColor.Substring(3, 2).ToIntFromHex();
            int b = hexColor.Substring(5, 2).ToIntFromHex();
            return getColorNameFromRgb(r, g, b, colorsList.ToArray());
        }

        /// <summary>
        /// Uses the same layout as getColorNameFromHexRgb, but the first pair is blue and the third
        /// is red. The two methods therefore match the same string differently unless its red and
        /// blue pairs are equal.
        /// </summary>
        public static ColorName getColorNameFromHexBgr(string hexColor, List<ColorName> colorsList)
        {
            if (hexColor.Length < 7)
                return null;
            int b = hexColor.Substring(1, 2).ToIntFromHex();
            int g = hexColor.Substring(3, 2).ToIntFromHex();
            int r = hexColor.Substring(5, 2).ToIntFromHex();
            return getColorNameFromRgb(r, g, b, colorsList.ToArray());
        }

        /// <summary>
        /// Only reorders the blue-first arguments into the red-first order that getColorNameFromRgb
        /// takes.
        /// </summary>
        public static ColorName getColorNameFromBgr(int b, int g, int r, List<ColorName> colorsList)
        {
            return getColorNameFromRgb(r, g, b, colorsList.ToArray());
        }

        /// <summary>
        /// Takes channels blue-first but writes them red-first, giving "#" followed by red, green
        /// and blue. PadLeft only adds leading zeros up to two characters per channel and never
        /// shortens a longer ToHex result.
        /// </summary>
        public static string gexHexColor(int b, int g, int r)
        {
            return "#" + r.ToHex().PadLeft(2, '0') + g.ToHex().PadLeft(2, '0') + b.ToHex().PadLeft(2, '0');
        }

        /// <summary>
        /// Snaps the colour to the nearest ColorsListExtend entry and packs it with red in the low
        /// byte: R + G*256 + B*65536. For Orange (255, 165, 0) that is 255 + 42240 + 0 = 42495,
        /// returned as the decimal string "42495".
        /// </summary>
        public static String GetColorPorRev(string hexColor)
        {
            var c = getColorNameFromHexRgb(hexColor, ColorsListExtend);
            // With no match, which includes any hex string shorter than 7 characters, the answer
            // is "255". That is the same value the packing gives for pure red (255, 0, 0).
            if (c == null)
                return "255";
            return (c.R + (c.G * 256) + (c.B * 65536)).ToString();
        }

        /// <summary>
        /// 21-entry palette. Fuchsia and Magenta share (255, 0, 255), and ties keep the earlier
        /// entry, so Fuchsia is the one returned. Its Green (0, 255, 0) and Orange (255, 128, 0)
        /// differ from the entries of the same name in ColorsListExtend.
        /// </summary>
        public static List<ColorName> ColorsList = new List<ColorName>
        {
            new ColorName("Azure", 240, 255, 255),
            new ColorName("Beige", 245, 245, 220),
            new ColorName("Black", 0, 0, 0),
            new ColorName("Blue", 0, 0, 255),
            new ColorName("Brown", 165, 42, 42),
            new ColorName("Fuchsia", 255, 0, 255),
            new ColorName("Gold", 255, 215, 0),
            new ColorName("Gray", 128, 128, 128),
            new ColorName("Green", 0, 255, 0),
            new ColorName("Indigo", 75, 0, 130),
            new ColorName("Ivory", 255, 255, 240),
            new ColorName("Magenta", 255, 0, 255),
            new ColorName("Orange", 255, 128, 0),
            new ColorName("Pink", 255, 192, 203),
            new ColorName("Purple", 128, 0, 128),
            new ColorName("Red", 255, 0, 0),
            new ColorName("Silver", 192, 192, 192),
            new ColorName("Violet", 238, 130, 238),
            new ColorName("White", 255, 255, 255),
            new ColorName("Yellow", 255, 255, 0),
            new ColorName("Cyan", 0, 255, 255)
        };

        /// <summary>
        /// 8-entry palette of black, white and strongly saturated colours. Each name here has the
        /// same channel values as in ColorsList.
        /// </summary>
        public static List<ColorName> ColorsListArh = new List<ColorName>
        {
            new ColorName("Black", 0, 0, 0),
            new ColorName("Blue", 0, 0, 255),
            new ColorName("Green", 0, 255, 0),
            new ColorName("Orange", 255, 128, 0),
            new ColorName("Red", 255, 0, 0),
            new ColorName("White", 255, 255, 255),
            new ColorName("Yellow", 255, 255, 0),
            new ColorName("Cyan", 0, 255, 255)
        };

        /// <summary>
        /// Larger palette used by GetColorPorRev. Aqua and Cyan have identical channels, as do
        /// Fuchsia and Magenta. The earlier entry wins every tie, so Aqua and Fuchsia are returned
        /// and Cyan and Magenta never are. Lime (0, 255, 0) and Green (0, 128, 0) are separate
        /// entries here.
        /// </summary>
        public static List<ColorName> ColorsListExtend = new List<ColorName>
        {
            new ColorName("AliceBlue", 240, 248, 255),
            new ColorName("AntiqueWhite", 250, 235, 215),
            new ColorName("Aqua", 0, 255, 255),
            new ColorName("Aquamarine", 127, 255, 212),
            new ColorName("Azure", 240, 255, 255),
            new ColorName("Beige", 245, 245, 220),
            new ColorName("Bisque", 255, 228, 196),
            new ColorName("Black", 0, 0, 0),
            new ColorName("BlanchedAlmond", 255, 235, 205),
            new ColorName("Blue", 0, 0, 255),
            new ColorName("BlueViolet", 138, 43, 226),
            new ColorName("Brown", 165, 42, 42),
            new ColorName("BurlyWood", 222, 184, 135),
            new ColorName("CadetBlue", 95, 158, 160),
            new ColorName("Chartreuse", 127, 255, 0),
            new ColorName("Chocolate", 210, 105, 30),
            new ColorName("Coral", 255, 127, 80),
            new ColorName("CornflowerBlue", 100, 149, 237),
            new ColorName("Cornsilk", 255, 248, 220),
            new ColorName("Crimson", 220, 20, 60),
            new ColorName("Cyan", 0, 255, 255),
            new ColorName("DarkBlue", 0, 0, 139),
            new ColorName("DarkCyan", 0, 139, 139),
            new ColorName("DarkGoldenRod", 184, 134, 11),
            new ColorName("DarkGray", 169, 169, 169),
            new ColorName("DarkGreen", 0, 100, 0),
            new ColorName("DarkKhaki", 189, 183, 107),
            new ColorName("DarkMagenta", 139, 0, 139),
            new ColorName("DarkOliveGreen", 85, 107, 47),
            new ColorName("DarkOrange", 255, 140, 0),
            new ColorName("DarkOrchid", 153, 50, 204),
            new ColorName("DarkRed", 139, 0, 0),
            new ColorName("DarkSalmon", 233, 150, 122),
            new ColorName("DarkSeaGreen", 143, 188, 143),
            new ColorName("DarkSlateBlue", 72, 61, 139),
            new ColorName("DarkSlateGray", 47, 79, 79),
            new ColorName("DarkTurquoise", 0, 206, 209),
            new ColorName("DarkViolet", 148, 0, 211),
            new ColorName("DeepPink", 255, 20, 147),
            new ColorName("DeepSkyBlue", 0, 191, 255),
            new ColorName("DimGray", 105, 105, 105),
            new ColorName("DodgerBlue", 30, 144, 255),
            new ColorName("FireBrick", 178, 34, 34),
            new ColorName("FloralWhite", 255, 250, 240),
            new ColorName("ForestGreen", 34, 139, 34),
            new ColorName("Fuchsia", 255, 0, 255),
            new ColorName("Gainsboro", 220, 220, 220),
            new ColorName("GhostWhite", 248, 248, 255),
            new ColorName("Gold", 255, 215, 0),
            new ColorName("GoldenRod", 218, 165, 32),
            new ColorName("Gray", 128, 128, 128),
            new ColorName("Green", 0, 128, 0),
            new ColorName("GreenYellow", 173, 255, 47),
            new ColorName("HoneyDew", 240, 255, 240),
            new ColorName("HotPink", 255, 105, 180),
            new ColorName("IndianRed", 205, 92, 92),
            new ColorName("Indigo", 75, 0, 130),
            new ColorName("Ivory", 255, 255, 240),
            new ColorName("Khaki", 240, 230, 140),
            new ColorName("Lavender", 230, 230, 250),
            new ColorName("LavenderBlush", 255, 240, 245),
            new ColorName("LawnGreen", 124, 252, 0),
            new ColorName("LemonChiffon", 255, 250, 205),
            new ColorName("LightBlue", 173, 216, 230),
            new ColorName("LightCoral", 240, 128, 128),
            new ColorName("LightCyan", 224, 255, 255),
            new ColorName("LightGoldenRodYellow", 250, 250, 210),
            new ColorName("LightGray", 211, 211, 211),
            new ColorName("LightGreen", 144, 238, 144),
            new ColorName("LightPink", 255, 182, 193),
            new ColorName("LightSalmon", 255, 160, 122),
            new ColorName("LightSeaGreen", 32, 178, 170),
            new ColorName("LightSkyBlue", 135, 206, 250),
            new ColorName("LightSlateGray", 119, 136, 153),
            new ColorName("LightSteelBlue", 176, 196, 222),
            new ColorName("LightYellow", 255, 255, 224),
            new ColorName("Lime", 0, 255, 0),
            new ColorName("LimeGreen", 50, 205, 50),
            new ColorName("Linen", 250, 240, 230),
            new ColorName("Magenta", 255, 0, 255),
            new ColorName("Maroon", 128, 0, 0),
            new ColorName("MediumAquaMarine", 102, 205, 170),
            new ColorName("MediumBlue", 0, 0, 205),
            new ColorName("MediumOrchid", 186, 85, 211),
            new ColorName("MediumPurple", 147, 112, 219),
            new ColorName("MediumSeaGreen", 60, 179, 113),
            new ColorName("MediumSlateBlue", 123, 104, 238),
            new ColorName("MediumSpringGreen", 0, 250, 154),
            new ColorName("MediumTurquoise", 72, 209, 204),
            new ColorName("MediumVioletRed", 199, 21, 133),
            new ColorName("MidnightBlue", 25, 25, 112),
            new ColorName("MintCream", 245, 255, 250),
            new ColorName("MistyRose", 255, 228, 225),
            new ColorName("Moccasin", 255, 228, 181),
            new ColorName("NavajoWhite", 255, 222, 173),
            new ColorName("Navy", 0, 0, 128),
            new ColorName("OldLace", 253, 245, 230),
            new ColorName("Olive", 128, 128, 0),
            new ColorName("OliveDrab", 107, 142, 35),
            new ColorName("Orange", 255, 165, 0),
            new ColorName("OrangeRed", 255, 69, 0),
            new ColorName("Orchid", 218, 112, 214),
            new ColorName("PaleGoldenRod", 238, 232, 170),
            new ColorName("PaleGreen", 152, 251, 152),
            new ColorName("PaleTurquoise", 175, 238, 238),
            new ColorName("PaleVioletRed", 219, 112, 147),
            new ColorName("PapayaWhip", 255, 239, 213),
            new ColorName("PeachPuff", 255, 218, 185),
            new ColorName("Peru", 205, 133, 63),
            new ColorName("Pink", 255, 192, 203),
            new ColorName("Plum", 221, 160, 221),
            new ColorName("PowderBlue", 176, 224, 230),
            new ColorName("Purple", 128, 0, 128),
            new ColorName("Red", 255, 0, 0),
            new ColorName("RosyBrown", 188, 143, 143),
            new ColorName("RoyalBlue", 65, 105, 225),
            new ColorName("SaddleBrown", 139, 69, 19),
            new ColorName("Salmon", 250, 128, 114),
            new ColorName("SandyBrown", 244, 164, 96),
            new ColorName("SeaGreen", 46, 139, 87),
            new ColorName("SeaShell", 255, 245, 238),
            new ColorName("Sienna", 160, 82, 45),
            new ColorName("Silver", 192, 192, 192),
            new ColorName("SkyBlue", 135, 206, 235),
            new ColorName("SlateBlue", 106, 90, 205),
            new ColorName("SlateGray", 112, 128, 144),
            new ColorName("Snow", 255, 250, 250),
            new ColorName("SpringGreen", 0, 255, 127),
            new ColorName("SteelBlue", 70, 130, 180),
            new ColorName("Tan", 210, 180, 140),
            new ColorName("Teal", 0, 128, 128),
            new ColorName("Thistle", 216, 191, 216),
            new ColorName("Tomato", 255, 99, 71),
            new ColorName("Turquoise", 64, 224, 208),
            new ColorName("Violet", 238, 130, 238),
            new ColorName("Wheat", 245, 222, 179),
            new ColorName("White", 255, 255, 255),
            new ColorName("WhiteSmoke", 245, 245, 245),
            new ColorName("Yellow", 255, 255, 0),
            new ColorName("YellowGreen", 154, 205, 50)
        };
    }

    /// <summary>
    /// Named colour with integer channels. Nothing restricts R, G or B to 0-255, so ComputeMSE
    /// works on whatever values are stored.
    /// </summary>
    [Serializable]
    public class ColorName
    {
        public int R { get; set; }
        public int G { get; set; }
        public int B { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Leaves all channels at 0 and Name null.
        /// </summary>
        public ColorName()
        {
        }

        /// <summary>
        /// Copies the four properties one by one; getColorNameFromRgb relies on this to hand out a
        /// separate object instead of the palette entry. A null argument throws
        /// NullReferenceException.
        /// </summary>
        public ColorName(ColorName colorName)
        {
            this.R = colorName.R;
            this.G = colorName.G;
            this.B = colorName.B;
            this.Name = colorName.Name;
        }

        /// <summary>
        /// Arguments are stored as given, with no range check.
        /// </summary>
        public ColorName(string name, int r, int g, int b)
        {
            R = r;
            G = g;
            B = b;
            Name = name;
        }
    }
}
