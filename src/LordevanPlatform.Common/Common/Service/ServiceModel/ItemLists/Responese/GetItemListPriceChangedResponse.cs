/*
 * Reply to the price-changed query holding ItemListLineModel rows. ResponseModel gets true for any
 * non-null array, an empty one included, and the exception constructor leaves the rows null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemLists.Response
{
    [Serializable]
    public class GetItemListPriceChangedResponse : ResponseModel
    {
        public ItemListLineModel[] ItemListLineModels { get; set; }

        public GetItemListPriceChangedResponse(ItemListLineModel[] itemListLineModels) : base(itemListLineModels != null)
        {
            ItemListLineModels = itemListLineModels;
        }

        public GetItemListPriceChangedResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
