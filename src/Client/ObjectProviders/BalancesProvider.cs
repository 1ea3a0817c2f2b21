/*
 * Pages balances into a virtualized list. FetchCount takes the filter from the GetFilter delegate,
 * caches it when it is a BalancesFilter and returns the server count. FetchRange turns the
 * requested row window into a page number on that cached filter and loads that page. Errors become
 * 0 or an empty list after debug logging.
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
    public class BalancesProvider : IItemsProvider<BalanceModel>
    {

        private readonly Service _service;
        private BalancesFilter _filter;
        private readonly GetFilter _getFilter;

        public BalancesProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as BalancesFilter;
                if (filter != null)
                {
                    _filter = filter;
                    return _service.GetBalancesCount(filter);
                }
                return 0;

            }
            catch(Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<BalanceModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;

                if (filter == null)
                    return new List<BalanceModel>();

                filter.ItemsPerPage = count;
                // Integer division: startIndex 100 with count 50 gives page 2, and any startIndex
                // from 0 to 49 with count 50 gives page 0.
                filter.CurrentPage = startIndex / count;

                return _service.GetBalances(filter).ToList();

            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<BalanceModel>();
            }
        }
    }
}
