/*
 * Provides view items to a virtualized control. FetchCount gets the ViewItemFilter from the
 * delegate and returns 0 when it is absent or of another type; otherwise it caches the filter and
 * returns the service total. FetchRange reuses the cache to request one page at a time. Logged
 * exceptions become 0 or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Services;
using Common.Helper;
using Common.Model.Filter;
using Common.Model.View;
using VisualApplicationFramework.Controls.Virtualization;

namespace Client.ObjectProviders
{
    public class ViewItemsProvider : IItemsProvider<ViewItemModel>
    {
        private readonly Service _service;
        private ViewItemFilter _filter;
        private readonly GetFilter _getFilter;

        public ViewItemsProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as ViewItemFilter;

                if (filter is null)
                {
                    return 0;
                }

                _filter = filter;
                return _service.GetViewItemsCount(filter);
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<ViewItemModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter is null)
                    return new List<ViewItemModel>();

                filter.ItemsPerPage = count;
                filter.CurrentPage = startIndex / count;

                // ToList turns the service result into a new list, which is the IList the
                // virtualization interface returns.
                return _service.GetViewItems(filter).ToList();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<ViewItemModel>();
            }
        }
    }
}
