/*
 * Provides ItemVariantModel pages for a virtualizing control. The filter is taken from the
 * GetFilter delegate only in FetchCount, which caches it in _filter. FetchRange writes
 * ItemsPerPage and CurrentPage onto that same cached object and asks the Service for the matching
 * variants, so FetchCount has to be called before FetchRange.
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
    public class ItemVariantProvider : IItemsProvider<Model.ItemVariantModel>
    {
        private readonly Service _service;
        private ItemVariantFilter _filter;
        private readonly GetFilter _getFilter;

        public ItemVariantProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                // If the delegate is null or yields anything other than an ItemVariantFilter,
                // _filter keeps its previous value and 0 is returned.
                var filter = _getFilter?.Invoke() as ItemVariantFilter;
                if (filter != null)
                {
                    _filter = filter;
                    return _service.GetItemVariantCount(filter);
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

        public IList<Model.ItemVariantModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter != null)
                {
                    filter.ItemsPerPage = count;
                    // For example startIndex 90 with count 30 requests page 3, and the first
                    // request, startIndex 0, maps to page 0.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetItemVariants(filter).ItemVariantModels.ToList();
                }
                else
                {
                    return new List<Model.ItemVariantModel>();
                }
            }
            catch (Exception exception)
            {
                Logger.DebugError(exception);
                return new List<Model.ItemVariantModel>();
            }
        }
    }
}
