/*
 * ServiceStack request carrying an ItemListFilter, stored as given, whose IReturn reply is
 * GetItemListsCountResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.ItemLists.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLists.Request
{
    [Serializable]
    public class GetItemListsCountRequest:IReturn<GetItemListsCountResponse>
    {
        public ItemListFilter Filter { get; set; }
        public GetItemListsCountRequest(ItemListFilter filter)
        {
            Filter = filter; 
        }
    }
}
