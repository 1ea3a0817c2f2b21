/*
 * Lets a virtualizing list page through ItemReferenceModel records held behind the Service.
 * FetchCount fetches and caches an ItemsReferenceFilter from the GetFilter delegate and reads the
 * total from the Count of the service's count result. FetchRange reuses the cached filter, sets
 * its page size and page number, and lists the ItemRefModel collection of the returned object.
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
    public class ItemsReferencesProvider : IItemsProvider<Model.ItemReferenceModel>
    {
        private readonly Service _service;
        private ItemsReferenceFilter _filter;
        private readonly GetFilter _getFilter;

        public ItemsReferencesProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as ItemsReferenceFilter;
                if (filter != null)
                {
                    _filter = filter;
                    // The service returns an object here, and only its Count value is used as the
                    // total.
                    return _service.GetItemsReferencesCount(filter).Count;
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

        public IList<Model.ItemReferenceModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter != null)
                {
                    filter.ItemsPerPage = count;
                    // With startIndex 20 and count 10 this asks for page 2; when count is 0 the
                    // division throws and the catch returns an empty list.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetItemsReferences(filter).ItemRefModel.ToList();
                }
                else
                {
                    return new List<Model.ItemReferenceModel>();
                }
            }
            catch (Exception exception)
            {
                Logger.DebugError(exception);
                return new List<Model.ItemReferenceModel>();
            }
        }
    }
}
