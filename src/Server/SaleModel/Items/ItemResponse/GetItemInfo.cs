/*
 * Response holding one ItemInfoModel; passing null yields a false flag to ResponseModel, and the
 * other constructor forwards an exception and int code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [System.Serializable]
    public class GetItemInfoResponse : ResponseModel
    {
        public ItemInfoModel ItemInfoModel { get; set; }

        public GetItemInfoResponse(ItemInfoModel itemInfoModel) : base(itemInfoModel != null)
        {
            ItemInfoModel = itemInfoModel;
        }

        public GetItemInfoResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
