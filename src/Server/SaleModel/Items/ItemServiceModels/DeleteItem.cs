/*
 * Request listing the ids of items to delete; its response type, DeleteItemsResponse, is declared
 * in the Response namespace.
 */
using Common.Service.ServiceHelper;

using ServiceStack;

using System;

namespace Common.Service.ServiceModel.Items
{
    public class DeleteItemsRequest : ServiceStack.IReturn<Response.DeleteItemsResponse>
    {

        public DeleteItemsRequest(long[] itemIds)
        {
            ItemIds = itemIds;
        }

        /// <summary>
        /// Id de l'Item.
        /// </summary>
        public long[] ItemIds { get; set; }
    }
}
