/*
 * Returns one saved items category, or an exception and a code when the operation failed.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemsCategories.Response
{
    [Serializable]
    public class AddOrUpdateItemsCategoryResponse : ResponseModel
    {
        public ItemsCategoryModel ItemsCategoryModel { get; set; }
        /// <summary>
        /// The base receives true only when a model is present, so a null result is reported as
        /// false.
        /// </summary>
        public AddOrUpdateItemsCategoryResponse(ItemsCategoryModel itemsCategoryModel) : base(itemsCategoryModel != null)
        {
            ItemsCategoryModel = itemsCategoryModel;
        }
        public AddOrUpdateItemsCategoryResponse(Exception ex, int code) : base(ex, code) { }
    }
}
