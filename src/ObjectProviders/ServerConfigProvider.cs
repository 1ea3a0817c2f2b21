/*
 * Exposes the server configuration as a virtualized list holding a single entry. FetchCount takes
 * the filter from the delegate, caches it and returns the service count. FetchRange sets paging on
 * the cached filter and wraps the one object from GetServerConfig in a new list. Errors are logged
 * and yield 0 or an empty list.
 */
using System;
using System.Collections.Generic;
using Client.Services;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using VisualApplicationFramework.Controls.Virtualization;

namespace Client.ObjectProviders
{
    public class ServerConfigProvider : IItemsProvider<ServerConfigModel>
    {
        private readonly Service _service;
        private ServerConfigFilter _filter;
        private readonly GetFilter _getFilter;

        public ServerConfigProvider(Service service, GetFilter getFilter)
        {
            _service = service;
            _getFilter = getFilter;
        }

        public int FetchCount()
        {
            try
            {
                var filter = _getFilter?.Invoke() as ServerConfigFilter;

                if (filter is null)
                {
                    return 0;
                }

                _filter = filter;
                return _service.GetServerConfigCount(filter);
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return 0;
            }
        }

        public IList<ServerConfigModel> FetchRange(int startIndex, int count)
        {
            try
            {
                var filter = _filter;

                if (filter is null)
                    return new List<ServerConfigModel>();

                filter.ItemsPerPage = count;
                filter.CurrentPage = startIndex / count;

                // Whatever count is requested, the result has exactly one element: the single
                // model the service returns for this filter.
                return new List<ServerConfigModel> { _service.GetServerConfig(filter) };
            }
            catch (Exception ex)
            {
                Logger.DebugError(ex);
                return new List<ServerConfigModel>();
            }
        }
    }
}
