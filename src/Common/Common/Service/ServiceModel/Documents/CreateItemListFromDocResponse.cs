/*
 * Carries the item list built from a document. The base receives true only when the model passed
 * in is non-null, otherwise false.
 */
using Common.Model;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class CreateItemListFromDocResponse : Service.ServiceHelper.ResponseModel
{
    public ItemListModel ItemListModel { get; set; }

    public CreateItemListFromDocResponse(ItemListModel itemListModel) : base(itemListModel != null)
    {
        ItemListModel = itemListModel;
    }

    public CreateItemListFromDocResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
