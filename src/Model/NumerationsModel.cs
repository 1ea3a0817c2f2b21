/*
 * Adds numeration type, prefix and number. GetNumerationCode joins only prefix and number,
 * unpadded, so "FT" and 42 give "FT42".
 */
using System;
using Common.Enum;

namespace Common.Model
{
    [Serializable]
    public class NumerationsModel : Models
    {
        public NumerationType NumerationType { get; set; }
        public string Prefix { get; set; }
        public long Number { get; set; }

        public string GetNumerationCode()
        {
            return Prefix + Number;
        }
    }
}
