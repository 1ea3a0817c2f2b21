/*
 * Fetches warehouses page by page for a virtualizing control. The WarehouseFilter is read from the
 * delegate during FetchCount and kept for FetchRange, which sets paging on it and calls
 * GetWarehouses. Range calls made before a successful count return an empty list. Any exception is
 * logged and reported as 0 or an empty list.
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
    public class WarehousesProvider : IItemsProvider<WarehouseModel>
    {
        private readonly Service _service;
        /// <summary>
        /// Shared between the two methods. FetchRange writes ItemsPerPage and CurrentPage onto this
        /// instance, which is the object the delegate returned.
        /// </summary>
        private WarehouseFilter _filter;
        private readonly GetFilter _getFilter;

        public WarehousesProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as WarehouseFilter;

                if (filter is null)
                {
                    return 0;
                }

                _filter = filter;
                return _service.GetWarehousesCount(filter);
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<WarehouseModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter is null)
                    return new List<WarehouseModel>();

                filter.ItemsPerPage = count;
                filter.CurrentPage = startIndex / count;

                return _service.GetWarehouses(filter).ToList();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<WarehouseModel>();
            }
        }
    }
}
