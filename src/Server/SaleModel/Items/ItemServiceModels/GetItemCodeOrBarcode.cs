/*
 * Looks up one item by a single string that may be either its code or its barcode, narrowed by an
 * ItemsFilter; the reply is GetItemCodeOrBarcodeResponse.
 */
using Common.Service.ServiceHelper;

using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Items
{
    [System.Serializable]
    public class GetItemCodeOrBarcodeRequest : ServiceStack.IReturn<Response.GetItemCodeOrBarcodeResponse>
    {
        public GetItemCodeOrBarcodeRequest(string itemCodeOrBarcode, Model.Filter.ItemsFilter filter)
        {
            ItemCodeOrBarcode = itemCodeOrBarcode;
            Filter = filter;
        }

        public string ItemCodeOrBarcode { get; set; }
        public Model.Filter.ItemsFilter Filter { get; set; }
    }
}
