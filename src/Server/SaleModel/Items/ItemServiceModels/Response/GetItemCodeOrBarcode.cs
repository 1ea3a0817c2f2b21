/*
 * Response for the code-or-barcode lookup: holds the found ItemModel, with a true flag only when
 * it is non-null.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Items.Response
{
    [System.Serializable]
    public class GetItemCodeOrBarcodeResponse : ResponseModel
    {
        public Model.ItemModel ItemModel { get; set; }

        public GetItemCodeOrBarcodeResponse(Model.ItemModel itemModel) : base(itemModel != null)
        {
            ItemModel = itemModel;
        }

        public GetItemCodeOrBarcodeResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
