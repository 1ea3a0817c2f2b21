/*
 * Carries an array of cash categories to delete. Through IReturn, a typed ServiceStack client
 * receives a DeleteCashCategoriesResponse.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashCategories
{
    [Serializable]
    public class DeleteCashCategoriesRequest : IReturn<DeleteCashCategoriesResponse>
    {
        public CashCategoryModel[] CashCategoryModels { get; set; }
        public DeleteCashCategoriesRequest(CashCategoryModel[] cashCategoryModels)
        {
            CashCategoryModels = cashCategoryModels;
        }
    }
}
