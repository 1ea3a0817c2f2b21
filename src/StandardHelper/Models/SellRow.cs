/*
 * Serializable sale row holding the quantity, description, price and VAT.
 */
using System;

namespace StandardHelper.Models
{
    [Serializable]
    public class SellRow
    {
        public double Quantity { get; set; }
        public string Description { get; set; }
        public double Price { get; set; }
        public double Vat { get; set; }
        /// <summary>
        /// Nullable, so a row can carry no discount at all.
        /// </summary>
        public double? Discount { get; set; }
    }
}
