/*
 * Pages item lot and expiration records through IItemsProvider<ItemLotsAndExpirationModel>.
 * FetchCount stores the ItemLotsAndExpirationsFilter from the GetFilter delegate and returns
 * Service's count for it. FetchRange then sets ItemsPerPage and CurrentPage on that stored filter
 * and returns the LotsAndExpirationModels of Service's reply as a list. Without a prior successful
 * FetchCount the page is empty, and exceptions are logged and swallowed.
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
    public class ItemsLotsAndExpirationsProvider : IItemsProvider<ItemLotsAndExpirationModel>
    {
        private readonly Service _service;
        private readonly GetFilter _getFilter;

        /// <summary>
        /// Only FetchCount writes this field, and FetchRange reads it.
        /// </summary>
        private ItemLotsAndExpirationsFilter _filter;

        public ItemsLotsAndExpirationsProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var data = _getFilter?.Invoke() as ItemLotsAndExpirationsFilter;

                if (data != null)
                {
                    _filter = data;

                    return _service.GetItemLotsAndExpirationsCount(data);
                }    

                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);

                return 0;
            }
        }

        public IList<ItemLotsAndExpirationModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;

                if (filter != null)
                {
                    filter.ItemsPerPage = count;

                    // A startIndex of 150 with count 50 requests page 3. A startIndex of 160 also
                    // maps to page 3 because the division truncates.
                    filter.CurrentPage = startIndex / count;

                    return _service.GetItemLotsAndExpirations(filter).LotsAndExpirationModels.ToList();
                }

                return new List<ItemLotsAndExpirationModel>();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);

                return new List<ItemLotsAndExpirationModel>();
            }
        }
    }
}
