/*
 * Applies one ItemBulkUpdateModel to many items at once: the request pairs the target ids with the
 * update model and the user name, and the response reports only a boolean or an exception and
 * code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    public class BulkUpdateItemsRequest : ServiceStack.IReturn<BulkUpdateItemsResponse>
    {
        /// <summary>
        /// The same ItemsModel is meant for every id in itemIds; the arrays and model are stored as
        /// given.
        /// </summary>
        public BulkUpdateItemsRequest(long[] itemIds, ItemBulkUpdateModel itemsModel, string user)
        {
            ItemIds = itemIds;
            ItemsModel = itemsModel;
            User = user;
        }

        public long[] ItemIds { get; set; }
        public ItemBulkUpdateModel ItemsModel { get; set; }
        public string User { get; set; }
    }

    [System.Serializable]
    public class BulkUpdateItemsResponse : ResponseModel
    {
        public BulkUpdateItemsResponse(bool res) : base(res)
        {
        }

        public BulkUpdateItemsResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
