/*
 * Response to a warehouse delete holding only the outcome flag, or an exception and a code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Warehouse.Response
{
    [Serializable]
    public class DeleteWarehousesResponse : ResponseModel
    {
        public DeleteWarehousesResponse(bool res) : base(res) { }

        public DeleteWarehousesResponse(Exception ex, int code) : base(ex, code) { }
    }
}
