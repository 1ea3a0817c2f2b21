/*
 * Supplies ledger entries to a virtualized list page by page. FetchCount asks the GetFilter
 * delegate for the current filter, keeps it only if it is an AccountingLeadgerEntryFilter, and
 * returns the server's total. FetchRange reuses that kept filter, so it yields nothing unless
 * FetchCount has succeeded before it. Exceptions are logged at debug level and become 0 or an
 * empty list.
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
    public class AccountingLeadgerEntryProvider : IItemsProvider<AccountingLeadgerEntryModel>
    {
        private readonly Service _service;
        private AccountingLeadgerEntryFilter _filter;
        private readonly GetFilter _getFilter;

        public AccountingLeadgerEntryProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }
        public int FetchCount()
        {
            try
            {
                // A null delegate, a null result or a filter of another type all give a count of 0
                // and leave any earlier cached filter in place.
                var filter = _getFilter?.Invoke() as AccountingLeadgerEntryFilter;
                if (filter != null)
                {
                    _filter = filter;
                    return _service.GetAccountingLeadgerEntryCount(filter);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<AccountingLeadgerEntryModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;

                if (filter == null)
                    return new List<AccountingLeadgerEntryModel>();

                filter.ItemsPerPage = count;
                filter.CurrentPage = startIndex / count;

                // The service returns a wrapper, and the rows are read from its
                // AccountingLeadgerEntryModels property.
                return _service.GetAccountingLeadgerEntries(filter).AccountingLeadgerEntryModels.ToList();
                
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<AccountingLeadgerEntryModel>();
            }
        }
    }
}
