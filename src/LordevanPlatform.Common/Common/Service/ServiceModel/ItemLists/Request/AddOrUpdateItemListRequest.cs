/*
 * ServiceStack request carrying one ItemListModel, stored as given. Its IReturn reply,
 * AddOrUpdateItemListResponse, comes from the Response namespace.
 */
using Common.Model;
using Common.Service.ServiceModel.ItemLists.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLists.Request
{
    [Serializable]
    public class AddOrUpdateItemListRequest:IReturn<AddOrUpdateItemListResponse>
    {
        public ItemListModel ItemListModel { get; set; }

        public AddOrUpdateItemListRequest(ItemListModel itemListModel)
        {
            ItemListModel = itemListModel;
        }
    }
}
