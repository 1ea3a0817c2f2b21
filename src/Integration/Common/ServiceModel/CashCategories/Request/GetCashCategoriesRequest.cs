/*
 * Wraps a cash category filter for a list query, and ServiceStack clients get back a
 * GetCashCategoriesResponse.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashCategories
{
    [Serializable]
    public class GetCashCategoriesRequest : IReturn<GetCashCategoriesResponse>
    {
        public CashCategoryFilter Filter { get; set; }
        public GetCashCategoriesRequest(CashCategoryFilter filter)
        {
            Filter = filter;
        }
    }
}
