/*
 * Adds warehouse operations to the partial Service class and holds what all its parts share: the
 * ClientManagerService field and the constructor that sets it. All the Service methods here post
 * their requests through that field's EncryptedClient. A Service built with a null service
 * therefore throws on its first call, and that method's catch logs the error and returns its
 * default.
 */
using Common.Model;
using System;
using Common.Service.ServiceModel.Warehouse;
using Common.Helper;
using Common.Model.Filter;
using Common.Service.ServiceModel.Warehouse.Response;
using Common.Service.ServiceModel.Warehouse.Request;

namespace Client.Services
{
    public partial class Service
    {
        /// <summary>
        /// Readonly and set only by the constructor below, so one Service stays bound to one client
        /// manager for its lifetime.
        /// </summary>
        private readonly CR_ClientManagerService.ClientManagerService _service;

        public WarehouseModel[] GetWarehouses(WarehouseFilter warehouseFilter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetWarehousesRequest(warehouseFilter));
                  
                return serviceResponse.Warehouses;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public int GetWarehousesCount(WarehouseFilter warehouseFilter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetWarehousesCountRequest(warehouseFilter));

                return serviceResponse.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }

        }

        public WarehouseModel AddOrUpdateWarehouse(WarehouseModel warehouseModel)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new AddOrUpdateWarehouseRequest(warehouseModel));

                return serviceResponse.WarehouseModel;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        /// <summary>
        /// Sends all the given warehouses in one request. False means either the server reported no
        /// success or an exception was logged.
        /// </summary>
        public bool DeleteWarehouse(WarehouseModel[] warehouseModel)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new DeleteWarehousesRequest(warehouseModel));


                return serviceResponse.Result;

            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }

        public Service(CR_ClientManagerService.ClientManagerService service)
        {
            _service = service;
        }
    }
}
