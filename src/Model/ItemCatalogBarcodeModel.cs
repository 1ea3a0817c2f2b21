/*
 * A barcode with an integer multiplier. It does not derive from Models, so it has no ID.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class ItemCatalogBarcodeModel
    {
        public string Barcode { get; set; }
        public int Multiplier { get; set; }
    }
}
