/*
 * Responses for warehouse count and list queries. A null count or null array sets the flag false,
 * and the count then reads 0, while an empty array still counts as success.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Warehouse.Response
{
    [Serializable]
    public class GetWarehousesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        public GetWarehousesCountResponse(int? count) : base(count != null) => Count = count ?? 0;

        public GetWarehousesCountResponse(Exception ex, int code) : base(ex, code) { }
    }

    [Serializable]
    public class GetWarehousesResponse : ResponseModel
    {
        public WarehouseModel[] Warehouses { get; set; }

        public GetWarehousesResponse(WarehouseModel[] warehouses) : base(warehouses != null) => Warehouses = warehouses;

        public GetWarehousesResponse(Exception ex, int code) : base(ex, code) { }
    }
}
