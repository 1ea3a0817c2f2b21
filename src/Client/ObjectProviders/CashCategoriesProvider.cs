/*
 * Supplies cash categories to a virtualized list in pages. FetchCount reads the filter from the
 * GetFilter delegate, caches it if it is a CashCategoryFilter and returns the server total.
 * FetchRange sets ItemsPerPage and CurrentPage on that cached filter and fetches one page. Any
 * exception is debug-logged and gives 0 or an empty list.
 */
using System;
using Client.Services;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using System.Collections.Generic;
using System.Linq;
using VisualApplicationFramework.Controls.Virtualization;

namespace Client.ObjectProviders
{
    public class CashCategoriesProvider : IItemsProvider<CashCategoryModel>
    {
        private readonly Service _service;
        private CashCategoryFilter _filter;
        private readonly GetFilter _getFilter;

        public CashCategoriesProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as CashCategoryFilter;
                if (filter != null)
                {
                    _filter = filter;
                    // The count service returns an object here, and the total is its Count
                    // property.
                    return _service.GetCashCategoriesCount(filter).Count;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<CashCategoryModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;

                if (filter == null)
                    return new List<CashCategoryModel>();

                filter.ItemsPerPage = count;
                // startIndex 30 with count 10 requests page 3. A count of 0 throws, and the call
                // ends in an empty list.
                filter.CurrentPage = startIndex / count;

                return _service.GetCashCategories(filter).ToList();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<CashCategoryModel>();
            }
        }
    }
}
