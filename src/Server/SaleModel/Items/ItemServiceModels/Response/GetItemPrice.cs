/*
 * Response for a price lookup, returning an ItemModel rather than a bare number; a null model
 * gives a false flag.
 */
using System;
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.Items.Response
{
    [System.Serializable]
    public class GetItemPriceResponse : ResponseModel
    {
        public Model.ItemModel ItemModel { get; set; }

        public GetItemPriceResponse(Model.ItemModel itemModel) : base(itemModel != null)
        {
            ItemModel = itemModel;
        }

        public GetItemPriceResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
