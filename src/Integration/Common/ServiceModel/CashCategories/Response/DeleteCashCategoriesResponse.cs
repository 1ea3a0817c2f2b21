/*
 * Reports a cash category deletion as a boolean outcome, or as an exception with a code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashCategories
{
    [Serializable]
    public class DeleteCashCategoriesResponse : ResponseModel
    {
        public DeleteCashCategoriesResponse(bool res) : base(res) { }
        public DeleteCashCategoriesResponse(Exception ex, int code) : base(ex, code) { }
    }
}
