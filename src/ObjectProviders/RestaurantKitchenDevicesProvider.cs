/*
 * Feeds a virtualizing list with kitchen device rows fetched page by page from the service.
 * FetchCount asks the delegate for the current filter, keeps it and returns the server count.
 * FetchRange reuses that kept filter, so it returns nothing until a count call has stored one.
 * Exceptions are logged and become a zero count or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Services;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using VisualApplicationFramework.Controls.Virtualization;

namespace Client.ObjectProviders
{
    public class RestaurantKitchenDevicesProvider : IItemsProvider<RestaurantKitchenDeviceModel>
    {
        private readonly Service _service;
        private RestaurantKitchenDevicesFilter _filter;
        private readonly GetFilter _getFilter;

        public RestaurantKitchenDevicesProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as RestaurantKitchenDevicesFilter;

                if (filter is null)
                    return 0;

                _filter = filter;
                return _service.GetRestaurantKitchenDevicesCount(filter);
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<RestaurantKitchenDeviceModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter is null)
                    return new List<RestaurantKitchenDeviceModel>();

                filter.ItemsPerPage = count;
                // Integer division maps the row offset to a page index: start 40 with count 20
                // gives page 2. A count of 0 throws, and the catch returns an empty list.
                filter.CurrentPage = startIndex / count;

                return _service.GetRestaurantKitchenDevices(filter).ToList();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<RestaurantKitchenDeviceModel>();
            }
        }
    }
}
