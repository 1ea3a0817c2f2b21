/*
 * Reply holding an ItemListModel array. ResponseModel receives true whenever the array is
 * non-null, even when it is empty, and the exception constructor leaves the array null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLists.Response
{
    [Serializable]
    public class GetItemListsResponse: ResponseModel
    {
        public ItemListModel[] ItemListModels { get; set; }

        public GetItemListsResponse(ItemListModel[] itemListModels) : base(itemListModels != null)
        {
            ItemListModels = itemListModels;
        }

        public GetItemListsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
