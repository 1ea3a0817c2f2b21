/*
 * Provides restaurant hall records in pages through IItemsProvider<RestaurantHallModel>.
 * FetchCount keeps the RestaurantHallsFilter produced by the GetFilter delegate and returns
 * Service's count for it. FetchRange needs that kept filter, fills in ItemsPerPage and
 * CurrentPage, and lists Service's halls. Exceptions in either call are logged, and 0 or an empty
 * list is returned.
 */
using Client.Services;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using System;
using System.Collections.Generic;
using System.Linq;
using VisualApplicationFramework.Controls.Virtualization;

namespace Client.ObjectProviders
{
    public class RestaurantHallsProvider : IItemsProvider<RestaurantHallModel>
    {
        private readonly Service _service;
        private readonly GetFilter _getFilter;
        private RestaurantHallsFilter _filter;
        public RestaurantHallsProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }
        public int FetchCount()
        {
            try
            {
                var data = _getFilter?.Invoke() as RestaurantHallsFilter;
                if (data != null)
                {
                    _filter = data;
                    return _service.GetRestaurantHallsCount(data);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<RestaurantHallModel> FetchRange(int startIndex, int count)
        {
            try
            {
                // The field is read once so paging and the service call use one filter, even if
                // _filter is reassigned during the call.
                var filter = _filter;
                if (filter != null)
                {
                    filter.ItemsPerPage = count;
                    // 45 / 15 gives page 3, and 50 / 15 also gives 3.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetRestaurantHalls(filter).ToList();
                }
                return new List<RestaurantHallModel>();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<RestaurantHallModel>();
            }
        }
    }
}
