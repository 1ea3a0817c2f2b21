/*
 * Carries items-category records. The base gets true for any non-null array, even an empty one,
 * and the exception constructor leaves ItemsCategoryModels null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemsCategories.Response
{
    [Serializable]
    public class GetItemsCategoriesResponse : ResponseModel
    {
        public ItemsCategoryModel[] ItemsCategoryModels { get; set; }
        public GetItemsCategoriesResponse(ItemsCategoryModel[] itemsCategoryModels) : base(itemsCategoryModels != null)
        {
            ItemsCategoryModels = itemsCategoryModels;
        }
        public GetItemsCategoriesResponse(Exception ex, int code) : base(ex, code) { }
    }
}
