/*
 * Paged request for the item catalog, carrying the page number and page size as plain ints.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Items
{
    [Serializable]
    public class GetItemCatalogRequest : ServiceStack.IReturn<Response.GetItemCatalogResponse>
    {
        public int CurrentPage { get; set; }

        public int ItemsPerPage { get; set; }

        /// <summary>
        /// The parameterless constructor leaves CurrentPage and ItemsPerPage at 0.
        /// </summary>
        public GetItemCatalogRequest() { }

        public GetItemCatalogRequest(int currentPage, int itemsPerPage)
        {
            CurrentPage = currentPage;
            ItemsPerPage = itemsPerPage;
        }
    }
}
