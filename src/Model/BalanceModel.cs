/*
 * Adds Mask, MaskOnBag, a TypeOperation value and an integer BalanceGroup to the members it
 * inherits from Models.
 */
using System;
using Common.Enum;

namespace Common.Model
{
    [Serializable]
    public class BalanceModel : Models
    {
        public string Mask { get; set; }
        public string MaskOnBag { get; set; }
        public TypeOperation TypeOperation { get; set; }
        public int BalanceGroup { get; set; }
    }
}
