/*
 * Supplies ImportDocumentModel rows to a virtualizing list through the Service in two steps.
 * FetchCount takes the current filter from the GetFilter delegate, keeps it and returns the
 * distinct total. FetchRange then pages through results with that kept filter, and returns an
 * empty list until FetchCount has stored one.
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
    public class ImportMobileProvider : IItemsProvider<Model.Imports.ImportDocumentModel>
    {
        private readonly Service _service;
        private ImportModelFilter _filter;
        private readonly GetFilter _getFilter;

        public ImportMobileProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                // A missing delegate, a null result or a filter of another type all end in a count
                // of 0.
                var filter = _getFilter?.Invoke() as ImportModelFilter;
                if (filter != null)
                {
                    _filter = filter;
                    return _service.GetImportedBuffersDistinctCount(filter);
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

        public IList<Model.Imports.ImportDocumentModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter != null)
                {
                    filter.ItemsPerPage = count;
                    // Start index 40 with count 20 gives page 2; a count of 0 throws here and
                    // falls to the empty-list catch.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetImportedBuffersDistinct(filter).ToList();
                }
                else
                {
                    return new List<Model.Imports.ImportDocumentModel>();
                }
            }
            catch (Exception exception)
            {
                Logger.DebugError(exception);
                return new List<Model.Imports.ImportDocumentModel>();
            }
        }
    }
}
