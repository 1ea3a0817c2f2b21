/*
 * Carries an items category to add or update, together with an UpdateImage flag that is passed
 * through unchanged.
 */
using Common.Model;
using Common.Service.ServiceModel.ItemsCategories.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemsCategories.Request
{
    [Serializable]
    public class AddOrUpdateItemsCategoryRequest : IReturn<AddOrUpdateItemsCategoryResponse>
    {
        public ItemsCategoryModel ItemsCategoryModel { get; set; }

        public bool UpdateImage { get; set; }

        /// <summary>
        /// updateImage defaults to false, so callers that omit it leave UpdateImage off. The model
        /// is stored as given, including null.
        /// </summary>
        public AddOrUpdateItemsCategoryRequest(ItemsCategoryModel itemsCategoryModel, bool updateImage = false)
        {
            ItemsCategoryModel = itemsCategoryModel;
            UpdateImage = updateImage;
        }
    }
}
