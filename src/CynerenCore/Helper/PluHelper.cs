/*
 * Reads group, PLU, price, weight or bag numbers out of a scanned barcode using balance masks. A
 * mask is as long as the code, and the letters B, G, U, P, K and C mark digit positions;
 * tryGetSubCode reads the digits under one letter as an integer. ParseBarcode tries a list of
 * balances and stops at the first match, while ParseBarcodeOnBag checks one balance's bag mask.
 * Both return a ParseCodePluModel whose defaults mean nothing was recognized.
 */
using Common.Model;
using System;
using System.Text.RegularExpressions;

namespace StandardHelper.Helper
{
    public static class PluHelper
    {
        /// <summary>
        /// The first balance in array order that matches wins, and an empty array gives the default
        /// model. Each balance is tried against its Mask, then, for Bag balances only, against its
        /// MaskOnBag.
        /// </summary>
        public static ParseCodePluModel ParseBarcode(string code, BalanceModel[] balances)
        {
            bool isPlu = false;
            bool isBag = false;
            int? balanceGroup = null;
            int? plu = null;
            int? price = null;
            int? bag = null;
            int? weight = null;
            BalanceModel balance = null;

            foreach (var item in balances)
            {
                balance = item;
                if (item.Mask != null && item.Mask.Length == code.Length)
                {
                    // The mask is upper-cased and each field letter becomes one [0-9] class, while
                    // other characters stay as written. The code therefore needs a digit under
                    // every letter and the same characters elsewhere.
                    var strPattern = "^" + item.Mask.ToUpper().Replace("B", "[0-9]")
                                        .Replace("G", "[0-9]")
                                        .Replace("U", "[0-9]")
                                        .Replace("P", "[0-9]")
                                        .Replace("K", "[0-9]")
                                        .Replace("C", "[0-9]") + "$";
                    Regex r = new Regex(strPattern);
                    Match m = r.Match(code);
                    // The G test reads the mask as written, so only an upper-case G passes here.
                    if (m.Success && item.Mask.Contains("G"))
                    {
                        if (item.TypeOperation == Common.Enum.TypeOperation.Sale || item.TypeOperation == Common.Enum.TypeOperation.Return)
                        {

                            if (tryGetSubCode(code, item.Mask, 'G', out balanceGroup) &&
                                item.BalanceGroup == balanceGroup &&
                                tryGetSubCode(code, item.Mask, 'U', out plu))
                            {
                                // Price is tried before weight. For example, mask GGUUUPPPPC with
                                // code 0112345678 gives group 1, PLU 123 and price 4567, and
                                // weight stays null.
                                if (tryGetSubCode(code, item.Mask, 'P', out price))
                                {

                                    isPlu = true;

                                    break;
                                }
                                else if (tryGetSubCode(code, item.Mask, 'K', out weight))
                                {
                                    isPlu = true;

                                    break;
                                }

                            }

                        }
                        else if (item.TypeOperation == Common.Enum.TypeOperation.Bag)
                        {
                            // Bag codes need the balance's own group and a number under the B
                            // letters; no PLU is read.
                            if (tryGetSubCode(code, item.Mask, 'G', out balanceGroup) &&
                                item.BalanceGroup == balanceGroup &&
                                tryGetSubCode(code, item.Mask, 'B', out bag))
                            {

                                isBag = true;

                                break;
                            }
                        }
                    }
                }
                // This block does not require a G in the mask text, but the G field must still
                // parse and equal the balance's group.
                if (item.TypeOperation == Common.Enum.TypeOperation.Bag && item.MaskOnBag != null && item.MaskOnBag.Length == code.Length)
                {
                    var strPattern = "^" + item.MaskOnBag.ToUpper().Replace("B", "[0-9]")
                                            .Replace("G", "[0-9]")
                                            .Replace("U", "[0-9]")
                                            .Replace("P", "[0-9]")
                                            .Replace("K", "[0-9]")
                                            .Replace("C", "[0-9]") + "$";
                    Regex r = new Regex(strPattern);
                    Match m = r.Match(code);
                    if (m.Success)
                    {
                        if (tryGetSubCode(code, item.MaskOnBag, 'G', out balanceGroup) &&
                        item.BalanceGroup == balanceGroup &&
                        tryGetSubCode(code, item.MaskOnBag, 'U', out plu))
                        {
                            if (tryGetSubCode(code, item.MaskOnBag, 'P', out price))
                            {
                                isPlu = true;

                                break;
                            }
                            else if (tryGetSubCode(code, item.MaskOnBag, 'K', out weight))
                            {
                                isPlu = true;

                                break;
                            }
                        }
                    }
                }
            }
            // No balance matched the code: no balance and no partly parsed value is returned.
            if (!isPlu && !isBag)
                return new ParseCodePluModel();

            // balance holds the item from the iteration that broke out, so it is the matched
            // balance.
            return new ParseCodePluModel()
            {
                Result = balance != null,
                Balance = balance,
                Bag = bag,
                BalanceGroup = balanceGroup,
                IsBag = isBag,
                IsPlu = isPlu,
                Plu = plu,
                Price = price,
                Weight = weight
            };
        }

        /// <summary>
        /// MaskOnBag must be non-null because its Length is read. A length mismatch gives the
        /// default model. A same-length code gives Result true even if the pattern or the fields
        /// fail, so only IsPlu shows that a PLU was read. The group is not compared with
        /// balance.BalanceGroup, and Bag stays null.
        /// </summary>
        public static ParseCodePluModel ParseBarcodeOnBag(string code, BalanceModel balance)
        {
            bool isPlu = false;
            int? balanceGroup = null;
            int? plu = null;
            int? price = null;
            int? bag = null;
            int? weight = null;

            if (balance.MaskOnBag.Length == code.Length)
            {
                var strPattern = "^" + balance.MaskOnBag.ToUpper().Replace("B", "[0-9]")
                                        .Replace("G", "[0-9]")
                                        .Replace("U", "[0-9]")
                                        .Replace("P", "[0-9]")
                                        .Replace("K", "[0-9]")
                                        .Replace("C", "[0-9]") + "$";
                Regex r = new Regex(strPattern);
                Match m = r.Match(code);
                if (m.Success && balance.MaskOnBag.Contains("G"))
                {
                    if (tryGetSubCode(code, balance.MaskOnBag, 'G', out balanceGroup) &&
                    tryGetSubCode(code, balance.MaskOnBag, 'U', out plu))
                    {
                        if (tryGetSubCode(code, balance.MaskOnBag, 'P', out price))
                        {
                            isPlu = true;
                        }
                        else if (tryGetSubCode(code, balance.MaskOnBag, 'K', out weight))
                        {
                            isPlu = true;
                        }
                    }
                }
            }
            else
            {
                return new ParseCodePluModel();
            }

            return new ParseCodePluModel()
            {
                Result = true,
                Balance = balance,
                Bag = bag,
                BalanceGroup = balanceGroup,
                IsBag = false,
                IsPlu = isPlu,
                Plu = plu,
                Price = price,
                Weight = weight
            };
        }

        /// <summary>
        /// Reads the span from the first to the last position of c in the mask, inclusive, so a
        /// letter's positions must be contiguous to cover only its own digits. It returns false,
        /// with code null, for a span that is not an int, such as one too long for int. It also
        /// returns false when c is absent, since both indexes are -1 and the Substring exception is
        /// caught.
        /// </summary>
        private static bool tryGetSubCode(string s, string mask, char c, out int? code)
        {
            code = null;
            try
            {
                var firstPlace = mask.ToUpper().IndexOf(c);
                var lastIndex = mask.ToUpper().LastIndexOf(c);
                if (int.TryParse(s.Substring(firstPlace, (lastIndex - firstPlace + 1)), out int temp))
                {
                    code = temp;
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    /// <summary>
    /// A new instance with defaults means no match; Result, IsPlu and IsBag tell which fields were
    /// filled.
    /// </summary>
    public class ParseCodePluModel
    {
        public bool Result { get; set; } = false;
        public bool IsPlu { get; set; } = false;
        public bool IsBag { get; set; } = false;
        public int? BalanceGroup { get; set; } = null;
        public int? Plu { get; set; } = null;
        public int? Price { get; set; } = null;
        public int? Bag { get; set; } = null;
        public int? Weight { get; set; } = null;
        public BalanceModel Balance { get; set; }
    }
}
