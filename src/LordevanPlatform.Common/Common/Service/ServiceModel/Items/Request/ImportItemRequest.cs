/*
 * ServiceStack request holding one ItemModel, stored as given, with ImportItemResponse as its
 * declared reply.
 */
using Common.Model;
using Common.Service.ServiceModel.Items.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Items.Request
{
    public class ImportItemRequest : IReturn<ImportItemResponse>
    {
        public ItemModel ItemModel { get; set; }

        public ImportItemRequest(ItemModel itemModel)
        {
            this.ItemModel = itemModel;
        }
    }
}
