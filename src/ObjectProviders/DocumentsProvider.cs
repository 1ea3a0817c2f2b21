/*
 * Feeds DocumentsModel records to IItemsProvider<DocumentsModel> in pages. FetchCount stores the
 * DocumentsFilter produced by the GetFilter delegate and returns Service's count for it.
 * FetchRange reuses that stored filter, so the two calls must come in that order. The page comes
 * from the DocumentsModels member of Service's result, and errors are logged and swallowed.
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
    public class DocumentsProvider : IItemsProvider<DocumentsModel>
    {
        private readonly Service _service;
        private readonly GetFilter _getFilter;

        private DocumentsFilter _filter;

        public DocumentsProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                // The as-cast turns a filter of any other type into null, which gives 0 without
                // touching _filter.
                var data = _getFilter?.Invoke() as DocumentsFilter;

                if (data != null)
                {
                    _filter = data;

                    return _service.GetDocumentsCount(data);
                }

                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);

                return 0;
            }
        }

        public IList<DocumentsModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;

                if (filter != null)
                {
                    filter.ItemsPerPage = count;

                    // With count 25 and startIndex 75, CurrentPage is 3.
                    filter.CurrentPage = startIndex / count;

                    return _service.GetDocuments(filter).DocumentsModels.ToList();
                }

                return new List<DocumentsModel>();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);

                return new List<DocumentsModel>();
            }
        }
    }
}
