/*
 * ServiceStack request that identifies one item list by its long id and returns
 * GetItemListResponse.
 */
using Common.Service.ServiceModel.ItemLists.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLists.Request
{
    [Serializable]
    public class GetItemListRequest: IReturn<GetItemListResponse>
    {
        public long ListId { get; set; }

        public GetItemListRequest(long listId)
        {
            ListId = listId;
        }
    }
}
