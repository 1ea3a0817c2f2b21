/*
 * Carries an InventaryItems array. The base receives true only when the array is non-null, so an
 * empty array still counts as success.
 */
using StandardHelper.Models.View;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetInventaryItemsResponse : Service.ServiceHelper.ResponseModel
{
    public InventaryItems[] InventaryItems { get; set; }

    public GetInventaryItemsResponse(InventaryItems[] inventaryItems) : base(inventaryItems != null)
    {
        InventaryItems = inventaryItems;
    }

    public GetInventaryItemsResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
