/*
 * Response to saving a warehouse: success is reported only when the saved WarehouseModel is
 * non-null; failures carry an exception and a code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Warehouse.Response
{
    [Serializable]
    public class AddOrUpdateWarehouseResponse : ResponseModel
    {
        public WarehouseModel WarehouseModel { get; set; }

        public AddOrUpdateWarehouseResponse(WarehouseModel warehouseModel) : base(warehouseModel != null) => WarehouseModel = warehouseModel;

        public AddOrUpdateWarehouseResponse(Exception ex, int code) : base(ex, code) { }
    }
}
