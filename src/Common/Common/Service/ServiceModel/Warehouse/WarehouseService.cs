/*
 * Declares only the warehouse request messages: add or update one warehouse, delete several, count
 * by WarehouseFilter, and check one warehouse. Each request names its response in the
 * Warehouse.Response namespace through IReturn<T>.
 */
using System;
using Common.Model;
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.Warehouse.Request
{
    public class AddOrUpdateWarehouseRequest : IReturn<Response.AddOrUpdateWarehouseResponse>
    {
        public WarehouseModel Warehouse { get; set; }
        
        public AddOrUpdateWarehouseRequest(WarehouseModel warehouse)
        {
            Warehouse = warehouse;
        }
    }
    
    public class DeleteWarehousesRequest : IReturn<Response.DeleteWarehousesResponse>
    {
        public WarehouseModel[] Warehouses { get; set; }
        
        public DeleteWarehousesRequest(WarehouseModel[] warehouses)
        {
            Warehouses = warehouses;
        }
    }

    [Serializable]
    public class GetWarehousesCountRequest : IReturn<Response.GetWarehousesCountResponse>
    {
        public WarehouseFilter Filter { get; set; }

        public GetWarehousesCountRequest(WarehouseFilter filter)
        {
            Filter = filter;
        }
    }

    /// <summary>
    /// The check is sent the full WarehouseModel, as the add or update request is, rather than an
    /// ID.
    /// </summary>
    public class CheckWarehouseRequest : IReturn<Response.CheckWarehouseResponse>
    {
        public WarehouseModel WarehouseModel { get; set; }

        public CheckWarehouseRequest(WarehouseModel warehouseModel)
        {
            WarehouseModel = warehouseModel;
        }
    }
    
}
