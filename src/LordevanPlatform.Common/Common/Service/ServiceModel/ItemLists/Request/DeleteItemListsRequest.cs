/*
 * ServiceStack request carrying an array of ItemListModel, stored as given, with
 * DeleteItemListsResponse declared through IReturn as its reply.
 */
using Common.Model;
using Common.Service.ServiceModel.ItemLists.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLists.Request
{
    [Serializable]
    public class DeleteItemListsRequest : IReturn<DeleteItemListsResponse>
    {
        public ItemListModel[] ItemListModels { get; set; }

        public DeleteItemListsRequest(ItemListModel[] itemListModels)
        {
            ItemListModels = itemListModels;
        }
    }
}
