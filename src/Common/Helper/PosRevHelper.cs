using System.Linq;

namespace Common.Helper
{
    public static class PosRevHelper
    {
        /// <summary>
        /// Removes control characters, then trims: a tab, AB, CR, LF and a space become "AB". A
        /// null input stays null.
        /// </summary>
        public static string CleanInputPosRev(string value)
        {
            return value == null ? null : new string(value.Where(c => !char.IsControl(c)).ToArray()).Trim();
        }
    }
}
