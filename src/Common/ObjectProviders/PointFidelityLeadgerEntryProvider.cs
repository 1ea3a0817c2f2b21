/*
 * Pages PointFidelityLeadgerEntryModel entries from the Service into a virtualizing control. The
 * GetFilter delegate is read in FetchCount, which caches a PointFidelityLeadgerEntryFilter in
 * _filter and returns the entry count. FetchRange relies on that cache: it writes page size and
 * page number onto it and unwraps PointFidelityLeadgerEntryModels from the result.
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
    public class PointFidelityLeadgerEntryProvider : IItemsProvider<Model.PointFidelityLeadgerEntryModel>
    {
        private readonly Service _service;
        private PointFidelityLeadgerEntryFilter _filter;
        private readonly GetFilter _getFilter;

        public PointFidelityLeadgerEntryProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                // When no PointFidelityLeadgerEntryFilter comes back, 0 is returned and any filter
                // cached earlier is kept.
                var filter = _getFilter?.Invoke() as PointFidelityLeadgerEntryFilter;
                if (filter != null)
                {
                    _filter = filter;
                    return _service.GetPointFidelityLeadgerEntryCount(filter);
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

        public IList<Model.PointFidelityLeadgerEntryModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter != null)
                {
                    filter.ItemsPerPage = count;
                    // Integer division: startIndex 80 with count 40 requests page 2, and 100 with
                    // 40 also requests page 2.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetPointFidelityLeadgerEntry(filter).PointFidelityLeadgerEntryModels.ToList();
                }
                else
                {
                    return new List<Model.PointFidelityLeadgerEntryModel>();
                }
            }
            catch (Exception exception)
            {
                // Any exception, including one from a count of 0, is logged and yields an empty
                // list.
                Logger.DebugError(exception);
                return new List<Model.PointFidelityLeadgerEntryModel>();
            }
        }
    }
}
