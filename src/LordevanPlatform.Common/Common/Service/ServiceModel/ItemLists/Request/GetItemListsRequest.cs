/*
 * ServiceStack request wrapping an ItemListFilter, stored as given. Its declared reply is
 * GetItemListsResponse from the Response namespace.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.ItemLists.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLists.Request
{
    [Serializable]
    public class GetItemListsRequest: IReturn<GetItemListsResponse>
    {
        public ItemListFilter Filter { get; set; }
        public GetItemListsRequest(ItemListFilter itemListFilter)
        {
            Filter = itemListFilter;
        }

    }
}
