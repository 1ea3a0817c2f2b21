/*
 * Pages ItemLeadgerEntryModel records for IItemsProvider<ItemLeadgerEntryModel>. FetchCount
 * obtains an ItemLeadgerEntryFilter from the GetFilter delegate, stores it and returns Service's
 * count. FetchRange writes ItemsPerPage and CurrentPage into the stored filter and returns the
 * ItemLeadgerEntryModels of Service's reply. Until FetchCount has stored a filter, FetchRange
 * yields an empty list, and exceptions are logged rather than rethrown.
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
    public class ItemLeadgerEntryProvider : IItemsProvider<ItemLeadgerEntryModel>
    {
        private readonly Service _service;
        private readonly GetFilter _getFilter;

        private ItemLeadgerEntryFilter _filter;

        public ItemLeadgerEntryProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var data = _getFilter?.Invoke() as ItemLeadgerEntryFilter;

                if (data != null)
                {
                    _filter = data;

                    return _service.GetItemLeadgerEntryCount(data);
                } 

                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);

                return 0;
            }
        }

        public IList<ItemLeadgerEntryModel> FetchRange(int startIndex, int count)
        {
            try
            {
                // The field is read once so every step below works on the same filter instance.
                var filter = _filter;

                if (filter != null)
                {
                    filter.ItemsPerPage = count;

                    // Count 20 with startIndex 45 gives page 2, since 45 / 20 truncates.
                    filter.CurrentPage = startIndex / count;

                    return _service.GetItemLeadgerEntry(filter).ItemLeadgerEntryModels.ToList();
                }

                return new List<ItemLeadgerEntryModel>();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);

                return new List<ItemLeadgerEntryModel>();
            }
        }
    }
}
