/*
 * Adds tickets type operations to the partial Service class: list, count, add-or-update and
 * delete. Each call wraps its argument in a request object, posts it through the encrypted client
 * and returns one property of the response. On an exception the error is logged and a neutral
 * value comes back (null, 0 or false), so the return value alone does not tell a failure from an
 * empty result.
 */
using Common.Model;
using System;
using Common.Model.Filter;
using Common.Service.ServiceModel.TicketsType;
using Common.Helper;

namespace Client.Services
{
    public partial class Service
    {
        public TicketsTypeModel[] GetTicketsTypes(TicketsTypeFilter filter)
        {
            try
            {

                var serviceResponse = _service.EncryptedClient.Post(new GetTicketsTypesRequest(filter));

                return serviceResponse.Models;

            }catch(Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public int GetTicketsTypesCount(TicketsTypeFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetTicketsTypesCountRequest(filter));

                return serviceResponse.Count;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns the model from the server's response, not the argument that was passed in; null
        /// means an exception was logged.
        /// </summary>
        public TicketsTypeModel AddOrUpdateTicketsType(TicketsTypeModel model)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new AddOrUpdateTicketsTypeRequest(model));

                return serviceResponse.Model;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }

        }

        public bool DeleteTicketsTypes(TicketsTypeModel[] model)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new DeleteTicketsTypesRequest(model));

                return serviceResponse.Result;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
    }
}
