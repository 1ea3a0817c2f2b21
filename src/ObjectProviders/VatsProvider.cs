/*
 * Loads VAT records on demand for a virtualizing control. FetchCount reads a VatFilter through the
 * delegate, caches it and returns the service count. FetchRange pages through the service using
 * that cached filter and returns nothing before one exists. Exceptions are logged and replaced
 * with 0 or an empty list.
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
    public class VatsProvider : IItemsProvider<VatModel>
    {
        private readonly Service _service;
        private VatFilter _filter;
        private readonly GetFilter _getFilter;

        public VatsProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as VatFilter;

                if (filter is null)
                {
                    return 0;
                }

                _filter = filter;
                return _service.GetVatsCount(filter);
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<VatModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter is null)
                    return new List<VatModel>();

                filter.ItemsPerPage = count;
                // The page index is the offset divided by the page size, truncated: start 45 with
                // count 20 gives page 2.
                filter.CurrentPage = startIndex / count;

                return _service.GetVats(filter).ToList();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<VatModel>();
            }
        }
    }
}
