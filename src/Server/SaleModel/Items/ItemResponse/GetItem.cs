/*
 * Response holding one ItemModel; the flag passed to ResponseModel is true only when the model is
 * non-null, and the second constructor forwards an exception and code instead.
 */
using System;
using Common.Model;
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.Items.Response
{
    [System.Serializable]
    public class GetItemResponse : ResponseModel
    {
        public Model.ItemModel ItemModel { get; set; }

        public GetItemResponse(Model.ItemModel itemModel) : base(itemModel != null)
        {
            ItemModel = itemModel;
        }

        public GetItemResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
