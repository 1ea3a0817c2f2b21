/*
 * A flat catalog row for one item, holding codes, description, VAT, department, category, prices,
 * stock, last purchase and its barcodes. Price, PricePromo, Stock, LastBuyDate and LastBuyQuantity
 * are nullable, so each may be left null, while PxC, UM and VatValue always hold a number.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class ItemCatalogModel : Models
    {
        public string ItemCode { get; set; }
        public string Description { get; set; }
        public int PxC { get; set; }
        public int UM { get; set; }
        public double VatValue { get; set; }
        public string VatCode { get; set; }
        public string Department { get; set; }
        public string CategoryItem { get; set; }
        public double? Price { get; set; }
        public string PriceGroup { get; set; }
        public double? PricePromo { get; set; }
        public double? Stock { get; set; }
        public string WarehouseName { get; set; }
        public DateTime? LastBuyDate { get; set; }
        public double? LastBuyQuantity { get; set; }
        public ItemCatalogBarcodeModel[] Barcodes { get; set; }
    }
}
