/*
 * Adds barcode, description, quantity and price for one exported item to the members inherited
 * from Models.
 */
using System;

namespace Common.Model
{
    [Serializable]
    public class ItemForExportDeviceModel : Models
    {
        public string Barcode { get; set; }
        public string Description { get; set; }
        public double Quantity { get; set; }
        public double Price { get; set; }
    }
}
