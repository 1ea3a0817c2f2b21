/*
 * Carries the items categories to delete. Through IReturn, a typed ServiceStack client receives a
 * DeleteItemsCategoriesResponse in return.
 */
using Common.Model;
using Common.Service.ServiceModel.ItemsCategories.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemsCategories.Request
{
    [Serializable]
    public class DeleteItemsCategoriesRequest : IReturn<DeleteItemsCategoriesResponse>
    {
        public ItemsCategoryModel[] ItemsCategoryModels { get; set; }
        public DeleteItemsCategoriesRequest(ItemsCategoryModel[] itemsCategoryModels)
        {
            ItemsCategoryModels = itemsCategoryModels;
        }
    }
}
