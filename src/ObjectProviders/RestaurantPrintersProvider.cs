/*
 * Serves restaurant printer records in pages through IItemsProvider<RestaurantPrinterModel>.
 * FetchCount obtains a RestaurantPrintersFilter from the GetFilter delegate, caches it and returns
 * Service's count. FetchRange sets ItemsPerPage and CurrentPage on the cached filter and returns
 * Service's printers as a list. FetchCount must succeed before FetchRange yields records, and
 * exceptions are logged and turned into 0 or an empty list.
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
    public class RestaurantPrintersProvider : IItemsProvider<RestaurantPrinterModel>
    {
        private readonly Service _service;
        private readonly GetFilter _getFilter;
        private RestaurantPrintersFilter _filter;
        public RestaurantPrintersProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }
        public int FetchCount()
        {
            try
            {
                // Any other result type is null after the as-cast, so the count is 0.
                var data = _getFilter?.Invoke() as RestaurantPrintersFilter;
                if (data != null)
                {
                    _filter = data;
                    return _service.GetRestaurantPrintersCount(data);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<RestaurantPrinterModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter != null)
                {
                    filter.ItemsPerPage = count;
                    // A startIndex of 30 with count 10 gives page 3.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetRestaurantPrinters(filter).ToList();
                }
                return new List<RestaurantPrinterModel>();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<RestaurantPrinterModel>();
            }
        }
    }
}
