/*
 * Serves department records in pages through IItemsProvider<DepartmentModel>. FetchCount captures
 * the DepartmentFilter returned by the GetFilter delegate and returns the integer Service gives
 * for that filter. FetchRange later writes the page size and page index into that same filter
 * object before asking Service for the page. Failures are logged and reported as 0 or an empty
 * list.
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
    public class DepartmentsProvider : IItemsProvider<DepartmentModel>
    {
        private readonly Service _service;
        private readonly GetFilter _getFilter;
        /// <summary>
        /// Null until FetchCount receives a DepartmentFilter.
        /// </summary>
        private DepartmentFilter _filter;
        public DepartmentsProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }
        public int FetchCount()
        {
            try
            {
                var data = _getFilter?.Invoke() as DepartmentFilter;
                if (data != null)
                {
                    _filter = data;
                    return _service.GetDepartmentsCount(data);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<DepartmentModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;
                if (filter != null)
                {
                    filter.ItemsPerPage = count;
                    // A startIndex of 40 with count 20 gives page 2. A count of 0 throws, and the
                    // catch below handles it.
                    filter.CurrentPage = startIndex / count;
                    return _service.GetDepartments(filter).ToList();
                }
                return new List<DepartmentModel>();
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<DepartmentModel>();
            }
        }
    }
}
