/*
 * Supplies item records in pages through IItemsProvider<ItemModel>. FetchCount stores the
 * ItemsFilter given by the GetFilter delegate and returns the Count member of Service's count
 * result. FetchRange reuses the stored filter, writes the page fields into it and unwraps
 * ItemModels from Service's result. Exceptions are logged and replaced by 0 or an empty list.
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
    public class ItemsProvider : IItemsProvider<ItemModel>
    {
        private readonly Service _service;
        private readonly GetFilter _getFilter;
        private ItemsFilter _filter;

        public ItemsProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                // A missing delegate or a value that is not an ItemsFilter gives 0 and keeps the
                // earlier filter.
                var data = _getFilter?.Invoke() as ItemsFilter;

                if (data != null)
                {
                    _filter = data;

                    return _service.GetItemsCount(data).Count;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);

                return 0;
            }
        }   

        public IList<ItemModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;

                if (filter != null)
                {
                    filter.ItemsPerPage = count;

                    // Count 50 with startIndex 100 gives page 2. A count of 0 throws, and the
                    // catch below handles it.
                    filter.CurrentPage = startIndex / count;

                    return _service.GetItems(filter).ItemModels.ToList();
                }

                return new List<ItemModel>();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);

                return new List<ItemModel>();
            }
        }        
    }    
}
