/*
 * Pages view item references into a virtualizing list. A FetchCount call resolves the
 * ViewItemReferenceFilter from the delegate and caches it before asking the service for a total.
 * Later FetchRange calls write paging onto that same filter and fetch the matching slice. When no
 * filter is cached or the service throws, the error is logged and the result is 0 or an empty
 * list.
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
    public class ViewItemReferencesProvider : IItemsProvider<ViewItemReferenceModel>
    {
        private readonly Service _service;
        private ViewItemReferenceFilter _filter;
        private readonly GetFilter _getFilter;

        public ViewItemReferencesProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as ViewItemReferenceFilter;

                if (filter is null)
                {
                    return 0;
                }

                _filter = filter;
                return _service.GetViewItemReferencesCount(filter);
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<ViewItemReferenceModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter is null)
                    return new List<ViewItemReferenceModel>();

                // Reusing the filter from the count keeps the total and the fetched rows on the
                // same criteria.
                filter.ItemsPerPage = count;
                filter.CurrentPage = startIndex / count;

                return _service.GetViewItemReferences(filter).ToList();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<ViewItemReferenceModel>();
            }
        }
    }
}
