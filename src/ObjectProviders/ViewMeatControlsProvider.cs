/*
 * Serves view meat control records to a virtualizing list. Counting comes first: FetchCount casts
 * the delegate's result to ViewMeatControlFilter, stores it and returns the service count.
 * FetchRange relies on that stored filter, setting page size and page index before fetching.
 * Exceptions from the service are logged and yield 0 or an empty list.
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
    public class ViewMeatControlsProvider : IItemsProvider<ViewMeatControlModel>
    {
        private readonly Service _service;
        private ViewMeatControlFilter _filter;
        private readonly GetFilter _getFilter;

        public ViewMeatControlsProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as ViewMeatControlFilter;

                if (filter is null)
                {
                    return 0;
                }

                _filter = filter;
                return _service.GetViewMeatControlsCount(filter);
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<ViewMeatControlModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter is null)
                    return new List<ViewMeatControlModel>();

                filter.ItemsPerPage = count;
                // Truncating division: start 10 with count 20 gives page 0. Count 0 throws, and
                // the catch returns an empty list.
                filter.CurrentPage = startIndex / count;

                return _service.GetViewMeatControls(filter).ToList();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<ViewMeatControlModel>();
            }
        }
    }
}
