/*
 * Feeds ItemValueLeadgerEntryModel items from the Service to a virtualized view. FetchCount reads
 * the filter from the GetFilter delegate and, when it is an ItemValueLeadgerEntryFilter, stores it
 * in _filter before asking for the entry count. FetchRange later sets paging fields on that stored
 * filter and unwraps the entry list from the service result. Errors in either step are logged and
 * turned into 0 or an empty list.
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
    public class ItemValueLeadgerEntryProvider : IItemsProvider<Model.ItemValueLeadgerEntryModel>
    {
        private readonly Service _service;
        /// <summary>
        /// Null until FetchCount succeeds once; shared by every later FetchRange call.
        /// </summary>
        private ItemValueLeadgerEntryFilter _filter;
        private readonly GetFilter _getFilter;

        public ItemValueLeadgerEntryProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as ItemValueLeadgerEntryFilter;
                if (filter != null)
                {
                    _filter = filter;
                    return _service.GetItemValueLeadgerEntryCount(filter);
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

        public IList<Model.ItemValueLeadgerEntryModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter != null)
                {
                    filter.ItemsPerPage = count;
                    // Integer division: startIndex 50 with count 25 gives page 2, and 60 with 25
                    // also gives page 2.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetItemValueLeadgerEntry(filter).ItemValueLeadgerEntryModels.ToList();
                }
                else
                {
                    return new List<Model.ItemValueLeadgerEntryModel>();
                }
            }
            catch (Exception exception)
            {
                Logger.DebugError(exception);
                return new List<Model.ItemValueLeadgerEntryModel>();
            }
        }
    }
}
