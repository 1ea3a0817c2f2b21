/*
 * ServiceStack request carrying one ItemModel, stored as given. Its IReturn reply is
 * CheckItemResponse from the Response namespace.
 */
using Common.Model;
using Common.Service.ServiceModel.Items.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Items.Request
{
    [Serializable]
    public class CheckItemRequest : IReturn<CheckItemResponse>
    {
        public ItemModel ItemModel { get; set; }

        public CheckItemRequest(ItemModel itemModel)
        {
            this.ItemModel = itemModel;
        }
    }
}
