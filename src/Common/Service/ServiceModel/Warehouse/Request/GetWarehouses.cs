/*
 * Request for the warehouses matching a WarehouseFilter, answered with GetWarehousesResponse.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Warehouse
{
    [Serializable]
    public class GetWarehousesRequest : IReturn<Response.GetWarehousesResponse>
    {
        public WarehouseFilter Filter { get; set; }

        public GetWarehousesRequest(WarehouseFilter warehouseFilter) => Filter = warehouseFilter;
    }
}
