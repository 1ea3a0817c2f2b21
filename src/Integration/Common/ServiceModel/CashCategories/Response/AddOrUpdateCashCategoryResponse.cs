/*
 * Returns one saved cash category, or an exception and a code when the operation failed.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashCategories
{
    [Serializable]
    public class AddOrUpdateCashCategoryResponse : ResponseModel
    {
        public CashCategoryModel CashCategoryModel { get; set; }
        /// <summary>
        /// The base receives true only when a model is present, so a null result is reported as
        /// false.
        /// </summary>
        public AddOrUpdateCashCategoryResponse(CashCategoryModel cashCategoryModel) : base(cashCategoryModel != null)
        {
            CashCategoryModel = cashCategoryModel;
        }
        public AddOrUpdateCashCategoryResponse(Exception ex, int code) : base(ex, code) { }
    }
}
