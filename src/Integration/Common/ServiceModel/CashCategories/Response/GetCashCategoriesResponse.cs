/*
 * Returns the cash categories found by a query, or an exception and a code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashCategories
{
    [Serializable]
    public class GetCashCategoriesResponse : ResponseModel
    {
        public CashCategoryModel[] CashCategoryModels { get; set; }
        /// <summary>
        /// An empty array still passes true to the base, and only a null array passes false.
        /// </summary>
        public GetCashCategoriesResponse(CashCategoryModel[] cashCategoryModels) : base(cashCategoryModels != null)
        {
            CashCategoryModels = cashCategoryModels;
        }
        public GetCashCategoriesResponse(Exception ex, int code) : base(ex, code) { }
    }
}
