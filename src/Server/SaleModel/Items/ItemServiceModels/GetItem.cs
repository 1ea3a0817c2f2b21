/*
 * Request for a single item, carrying an optional id and an ItemsFilter; either may be null, and
 * the response is GetItemResponse.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    [System.Serializable]
    public class GetItemRequest : ServiceStack.IReturn<Response.GetItemResponse>
    {
        public GetItemRequest(long? itemId, Model.Filter.ItemsFilter filter)
        {
            ItemId = itemId;
            Filter = filter;
        }

        public long? ItemId { get; set; }
        public Model.Filter.ItemsFilter Filter { get; set; }
    }
}
