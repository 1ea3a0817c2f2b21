/*
 * Response holding one ItemReferenceModel, or an exception and code; the flag passed to
 * ResponseModel is true only for a non-null model.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [System.Serializable]
    public class GetItemReferenceResponse : ResponseModel
    {
        public ItemReferenceModel ItemRefModel { get; set; }

        public GetItemReferenceResponse(ItemReferenceModel itemRefModel) : base(itemRefModel != null)
        {
            ItemRefModel = itemRefModel;
        }

        public GetItemReferenceResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
