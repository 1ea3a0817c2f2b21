/*
 * Wraps an items categories filter for a count query, and its typed reply is
 * GetItemsCategoriesCountResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.ItemsCategories.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemsCategories.Request
{
    [Serializable]
    public class GetItemsCategoriesCountRequest : IReturn<GetItemsCategoriesCountResponse>
    {
        public ItemsCategoriesFilter Filter { get; set; }

        /// <summary>
        /// Stores the filter unchanged, and null is accepted.
        /// </summary>
        public GetItemsCategoriesCountRequest(ItemsCategoriesFilter filter) => Filter = filter;
    }
}
