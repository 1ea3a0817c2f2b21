/*
 * Response holding only a check's outcome flag, or an exception and a code on failure.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Warehouse.Response
{
    [Serializable]
    public class CheckWarehouseResponse : ResponseModel
    {
        public CheckWarehouseResponse(bool res) : base(res) { }

        public CheckWarehouseResponse(Exception ex, int code) : base(ex, code) { }
    }
}
