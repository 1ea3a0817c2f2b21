/*
 * Lets a virtualizing list read PaymentsLeadgerEntryModel entries page by page. FetchCount takes
 * the filter from the GetFilter delegate, stores it when it is a PaymentsLeadgerEntryFilter and
 * returns GetPaymentLeadgerEntryCount. FetchRange sets paging on the stored filter and lists the
 * PaymentsLeadgerEntryModels of the GetPaymentLeadgerEntry result. Each method logs its own
 * exceptions and returns 0 or an empty list instead.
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
    public class PaymentsLeadgerEntryProvider : IItemsProvider<Model.PaymentsLeadgerEntryModel>
    {
        private readonly Service _service;
        /// <summary>
        /// Shared between the two fetch methods; it is null until FetchCount has stored a matching
        /// filter, and while it is null FetchRange returns nothing.
        /// </summary>
        private PaymentsLeadgerEntryFilter _filter;
        private readonly GetFilter _getFilter;

        public PaymentsLeadgerEntryProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as PaymentsLeadgerEntryFilter;
                if (filter != null)
                {
                    _filter = filter;
                    return _service.GetPaymentLeadgerEntryCount(filter);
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

        public IList<Model.PaymentsLeadgerEntryModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter != null)
                {
                    // Paging is written onto the stored filter object itself, not a copy.
                    filter.ItemsPerPage = count;
                    // startIndex 45 with count 15 maps to page 3.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetPaymentLeadgerEntry(filter).PaymentsLeadgerEntryModels.ToList();
                }
                else
                {
                    return new List<Model.PaymentsLeadgerEntryModel>();
                }
            }
            catch (Exception exception)
            {
                Logger.DebugError(exception);
                return new List<Model.PaymentsLeadgerEntryModel>();
            }
        }
    }
}
