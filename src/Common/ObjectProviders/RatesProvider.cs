/*
 * Serves RatesModel items from the Service to a virtualized view. FetchCount takes a RatesFilter
 * from the GetFilter delegate, caches it and returns GetRatesCount. FetchRange applies page size
 * and page number to that cached filter before calling GetRates. Without a prior FetchCount,
 * FetchRange has no filter and returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Services;
using Common.Helper;
using Common.Model.Filter;
using VisualApplicationFramework.Controls.Virtualization;
using Model = Common.Model;

namespace Client.ObjectProviders
{
    public class RatesProvider : IItemsProvider<Model.RatesModel>
    {
        private readonly Service _service;
        private RatesFilter _filter;
        private readonly GetFilter _getFilter;

        public RatesProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                // A missing delegate, a null return or another filter type all give 0 and leave
                // _filter unchanged.
                var filter = _getFilter?.Invoke() as RatesFilter;
                if (filter != null)
                {
                    _filter = filter;
                    return _service.GetRatesCount(filter);
                }
                else
                {
                    return 0;
                }
            }
            catch (Exception exception)
            {
                Logger.DebugError(exception);
                return 0;
            }
        }

        public IList<Model.RatesModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter != null)
                {
                    filter.ItemsPerPage = count;
                    // startIndex 50 with count 25 requests page 2.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetRates(filter).ToList();
                }
                else
                {
                    return new List<Model.RatesModel>();
                }
            }
            catch (Exception exception)
            {
                // A count of 0 throws on the division and ends here.
                Logger.DebugError(exception);
                return new List<Model.RatesModel>();
            }
        }
    }
}
