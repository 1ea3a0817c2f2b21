using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Items.Response
{
    [Serializable]
    public class GetItemsResponse : ResponseModel
    {
        public ItemModel[] ItemModels { get; set; }

        public GetItemsResponse(ItemModel[] itemModels) : base(itemModels != null)
        {
            ItemModels = itemModels;
        }

        public GetItemsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
