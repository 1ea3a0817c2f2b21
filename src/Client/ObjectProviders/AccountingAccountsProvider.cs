/*
 * Feeds a virtualized list with accounting accounts by paging through the Service. FetchCount
 * pulls the current filter from the GetFilter delegate, caches it and asks the server for the
 * total. FetchRange then reuses that cached filter, so FetchCount has to run first or FetchRange
 * returns an empty list. Every exception is logged and turned into 0 or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Client.Services;
using Common.Helper;
using VisualApplicationFramework.Controls.Virtualization;
using Common.Model.Filter;
using Common.Model;

namespace Client.ObjectProviders
{
    public class AccountingAccountsProvider : IItemsProvider<AccountingAccountsModel>
    {
        private readonly Service _service;
        /// <summary>
        /// Set only by FetchCount; FetchRange writes its paging values onto this same object.
        /// </summary>
        private AccountingAccountFilter _filter;
        private readonly GetFilter _getFilter;

        public AccountingAccountsProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as AccountingAccountFilter;
                if (filter != null)
                {
                    _filter = filter;
                    return _service.GetAccountingAccountsCount(filter);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<AccountingAccountsModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;

                if (filter == null)
                    return new List<AccountingAccountsModel>();

                filter.ItemsPerPage = count;
                // The page index is the start row divided by the page size, rounded down:
                // startIndex 40 with count 20 asks for page 2. A count of 0 throws here, and the
                // catch returns an empty list.
                filter.CurrentPage = startIndex / count;

                return _service.GetAccountingAccounts(filter).ToList();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<AccountingAccountsModel>();
            }
        }
    }
}
