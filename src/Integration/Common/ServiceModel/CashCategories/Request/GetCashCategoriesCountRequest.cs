/*
 * Wraps a cash category filter for a count query, and its typed reply is
 * GetCashCategoriesCountResponse.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashCategories
{
    [Serializable]
    public class GetCashCategoriesCountRequest : IReturn<GetCashCategoriesCountResponse>
    {
        public CashCategoryFilter Filter { get; set; }
        /// <summary>
        /// The filter is stored as given, including null.
        /// </summary>
        public GetCashCategoriesCountRequest(CashCategoryFilter filter)
        {
            Filter = filter;
        }
    }
}
