/*
 * Appends a computed check digit to 12- or 7-digit codes and returns the result either as plain
 * digits (EanNum) or re-coded as letters (Ean). A 13- or 8-character input is first cut back by
 * one character with Left, so any existing check digit is dropped and recomputed. Every remaining
 * character must be an ASCII digit; any other length or character yields an empty string. The two
 * ForLastCall methods build a 12-character code beginning with 99 from a numeric id and send it
 * down the same path.
 */
using Common.Helper.Extention;
using System;
using System.Linq;
using System.Text;

namespace Common.Helper
{
    public static class EanHelper
    {
        /// <summary>
        /// A null barcode throws at its Length check; lengths other than 7, 8, 12 or 13 fall
        /// through to the empty result.
        /// </summary>
        public static string EanNum(string barcode)
        {
            int mychecksum = 0;
            int flag = 0;
            if (barcode.Length == 13)
            {
                barcode = barcode.Left(12);
            }
            if (barcode.Length == 8)
            {
                barcode = barcode.Left(7);
            }

            // The bytes serve only the digit test, where 48 to 57 are the ASCII codes of '0' to
            // '9'; characters outside ASCII are encoded as '?' and so fail it.
            byte[] ASCIIValues = Encoding.ASCII.GetBytes(barcode);
            if (barcode.Length == 12)
            {
                // flag reaches 11 only when the loop visits every position; a non-digit resets it
                // to 0 and breaks, which the check below treats as failure.
                for (int i = 0; i < 12; i++)
                {
                    flag = i;
                    if ((ASCIIValues[i] < 48) || (ASCIIValues[i] > 57))
                    {
                        flag = 0;
                        break;
                    }
                }
                if (flag == 11)
                {
                    // Odd indices are weighted 3, even ones 1. For 400638133393 the odd digits sum
                    // to 23, times 3 is 69, plus the even digits 20 gives 89, and (10 - 89 % 10) %
                    // 10 appends 1; the outer % 10 turns a sum ending in 0 into digit 0 rather
                    // than 10.
                    for (int i = 1; i < 12; i = i + 2)
                    {
                        mychecksum = mychecksum + barcode[i].ToString().ToInt();
                    }
                    mychecksum = mychecksum * 3;
                    for (int i = 0; i < 12; i = i + 2)
                    {
                        mychecksum = mychecksum + barcode[i].ToString().ToInt();
                    }

                    barcode = barcode + ((10 - (mychecksum % 10)) % 10).ToString();
                    return barcode;
                }
            }
            else if (barcode.Length == 7)
            {
                for (int i = 0; i < 7; i++)
                {
                    flag = i;
                    if ((ASCIIValues[i] < 48) || (ASCIIValues[i] > 57))
                    {
                        flag = 0;
                        break;
                    }
                }
                if (flag == 6)
                {
                    // With seven digits the weighting flips to indices 0, 2, 4, 6 for 3 and 1, 3,
                    // 5 for 1, the loop never reaching 7. For 9638507: (9+3+5+7)*3 = 72, plus
                    // 6+8+0 gives 86, so 4 is appended.
                    for (int i = 0; i < 7; i++)
                    {
                        if (new int[] { 0, 2, 4, 6 }.Contains(i))
                        {
                            mychecksum = mychecksum + barcode[i].ToString().ToInt();
                        }
                    }
                    mychecksum = mychecksum * 3;
                    for (int i = 0; i < 7; i++)
                    {
                        if (new int[] { 1, 3, 5, 7 }.Contains(i))
                        {
                            mychecksum = mychecksum + barcode[i].ToString().ToInt();
                        }
                    }
                    barcode = barcode + ((10 - (mychecksum % 10)) % 10).ToString();
                    return barcode;
                }
            }
            return "";
        }

        /// <summary>
        /// Validates and computes the check digit exactly as EanNum, then returns the digits
        /// re-coded as characters, where digit d becomes 'A'+d, 'K'+d or 'a'+d by position, with
        /// '*' in the middle and '+' at the end.
        /// </summary>
        public static string Ean(string barcode)
        {
            string output;
            int mychecksum = 0;
            int flag = 0;
            if (barcode.Length == 13)
            {
                barcode = barcode.Left(12);
            }
            if (barcode.Length == 8)
            {
                barcode = barcode.Left(7);
            }

            byte[] ASCIIValues = Encoding.ASCII.GetBytes(barcode);
            int first;
            bool isA;
            if (barcode.Length == 12)
            {
                for (int i = 0; i < 12; i++)
                {
                    flag = i;
                    if ((ASCIIValues[i] < 48) || (ASCIIValues[i] > 57))
                    {
                        flag = 0;
                        break;
                    }
                }
                if (flag == 11)
                {
                    for (int i = 1; i < 12; i = i + 2)
                    {
                        mychecksum = mychecksum + barcode[i].ToString().ToInt();
                    }

                    mychecksum = mychecksum * 3;
                    for (int i = 0; i < 12; i = i + 2)
                    {
                        mychecksum = mychecksum + barcode[i].ToString().ToInt();
                    }



                    barcode = barcode + ((10 - (mychecksum % 10)) % 10).ToString();
                    // The first digit stays as itself and also selects, through the switch below,
                    // which of positions 2 to 6 use the 'A' range and which the 'K' range; a first
                    // digit 0 is in every set, so all five use 'A'.
                    output = "" + barcode[0] + ((char)(65 + barcode[1].ToString().ToInt()));
                    first = barcode[0].ToString().ToInt();
                    // For 4006381333931 the first digit 4 gives K, A, A, K, K, so digits 0, 6, 3,
                    // 8, 1 become K, G, D, S, L and the output reaches 4AKGDSL.
                    for (int i = 2; i <= 6; i++)
                    {
                        isA = false;
                        switch (i)
                        {
                            case 2:
                                if (new int[] { 0, 1, 2, 3 }.Contains(first))
                                {
                                    isA = true;
                                }
                                break;
                            case 3:
                                if (new int[] { 0, 4, 7, 8 }.Contains(first))
                                {
                                    isA = true;
                                }
                                break;
                            case 4:
                                if (new int[] { 0, 1, 4, 5, 9 }.Contains(first))
                                {
                                    isA = true;
                                }
                                break;
                            case 5:
                                if (new int[] { 0, 2, 5, 6, 7 }.Contains(first))
                                {
                                    isA = true;
                                }
                                break;
                            case 6:
                                if (new int[] { 0, 3, 6, 8, 9 }.Contains(first))
                                {
                                    isA = true;
                                }
                                break;
                        }
                        if (isA)
                        {
                            output = output + (char)(65 + (barcode[i].ToString().ToInt()));
                        }
                        else
                        {
                            output = output + (char)(75 + barcode[i].ToString().ToInt());
                        }
                    }
                    output = output + ("*");
                    // Positions 7 to 12, check digit included, map to 'a'+d, finishing the example
                    // as 4AKGDSL*dddjdb+.
                    for (int i = 7; i <= 12; i++)
                    {
                        output = output + (char)(97 + barcode[i].ToString().ToInt());
                    }
                    output = output + ("+");

                    return output;
                }
            }
            else if (barcode.Length == 7)
            {
                for (int i = 0; i < 7; i++)
                {
                    flag = i;
                    if ((ASCIIValues[i] < 48) || (ASCIIValues[i] > 57))
                    {
                        flag = 0;
                        break;
                    }
                }
                if (flag == 6)
                {
                    for (int i = 0; i < 7; i++)
                    {
                        if (new int[] { 0, 2, 4, 6 }.Contains(i))
                        {
                            mychecksum = mychecksum + barcode[i].ToString().ToInt();
                        }
                    }
                    mychecksum = mychecksum * 3;
                    for (int i = 0; i < 7; i++)
                    {
                        if (new int[] { 1, 3, 5, 7 }.Contains(i))
                        {
                            mychecksum = mychecksum + barcode[i].ToString().ToInt();
                        }
                    }
                    barcode = barcode + ((10 - (mychecksum % 10)) % 10).ToString();
                    // The 8-digit form has no per-position switch: ':' then the first four digits
                    // as 'A'+d and the last four as 'a'+d, so 9638507 gives :JGDI*fahe+.
                    output = ":";
                    for (int i = 0; i <= 3; i++)
                    {
                        output = output + (char)(65 + barcode[i].ToString().ToInt());
                    }
                    output = output + ("*");
                    for (int i = 4; i < 8; i++)
                    {
                        output = output + (char)(97 + barcode[i].ToString().ToInt());
                    }
                    output = output + ("+");

                    return output;
                }
            }
            return "";
        }

        /// <summary>
        /// The id is left-padded with zeros and cut to ten characters by Right, so id 42 gives
        /// 990000000042 before the check digit is added.
        /// </summary>
        public static string EanForLastCall(long id)
        {
            return Ean("99" + (("0000000000") + id.ToString()).Right(10));
        }

        public static string EanNumForLastCall(long id)
        {
            return EanNum("99" + (("0000000000") + id.ToString()).Right(10));
        }
    }
}
