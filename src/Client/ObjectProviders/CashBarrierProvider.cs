/*
 * Loads cash barrier rows on demand for a virtualized list. FetchCount resolves the filter through
 * the GetFilter delegate, stores it and returns the total from the server. FetchRange pages with
 * that stored filter, so calling it before a successful FetchCount returns an empty list.
 * Exceptions are logged and mapped to 0 or an empty list.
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
    public class CashBarrierProvider : IItemsProvider<CashBarrierModel>
    {

        private readonly Service _service;
        private CashBarrierFilter _filter;
        private readonly GetFilter _getFilter;

        public CashBarrierProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as CashBarrierFilter;
                if (filter != null)
                {
                    _filter = filter;
                    // The count call returns a response object, and the number is read from its
                    // Count property.
                    return _service.GetCashBarriersCount(filter).Count;
                }
                return 0;

            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<CashBarrierModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;

                if (filter == null)
                    return new List<CashBarrierModel>();

                filter.ItemsPerPage = count;
                filter.CurrentPage = startIndex / count;

                // Rows come from the response's CashBarrierModels property, not from the response
                // itself.
                return _service.GetCashBarriers(filter).CashBarrierModels.ToList();

            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<CashBarrierModel>();
            }
        }
    }
}
