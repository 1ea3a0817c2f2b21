using ServiceStack;
using Common.Model;
using Common.Service.ServiceHelper;
using Common.Service.ServiceModel.Items.Response;

namespace Common.Service.ServiceModel.Request.Items
{
    /// <summary>
    /// The AddOrUpdateItemRequest Class member.
    /// </summary>
    public class AddOrUpdateItemRequest : IReturn<AddOrUpdateItemsResponse>
    {
        /// <summary>
        /// Gets or sets the value of the ItemModel
        /// </summary>
        public ItemModel ItemModel { get; set; }

        /// <summary>
        /// The AddOrUpdateItemRequest Constructor.
        /// </summary>
        public AddOrUpdateItemRequest(ItemModel itemModel)
        {
            // This request carries one model even though its reply type is
            // AddOrUpdateItemsResponse. A null model is stored without a check.
            ItemModel = itemModel;
        }
    }
}
