/*
 * Carries one cash category to add or update; IReturn ties the request to
 * AddOrUpdateCashCategoryResponse for typed ServiceStack clients.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashCategories
{
    [Serializable]
    public class AddOrUpdateCashCategoryRequest : IReturn<AddOrUpdateCashCategoryResponse>
    {
        public CashCategoryModel CashCategoryModel { get; set; }
        public AddOrUpdateCashCategoryRequest(CashCategoryModel cashCategoryModel)
        {
            CashCategoryModel = cashCategoryModel;
        }
    }
}
