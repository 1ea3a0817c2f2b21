/*
 * Builds proposed order lines for a supplier and warehouse: the request sets the scope and
 * options, and the response returns OrderLineItemModel lines or an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Orders
{
    [System.Serializable]
    public class GetPreOrderRequest : ServiceStack.IReturn<GetPreOrderResponse>
    {
        /// <summary>
        /// departmentId may be null to leave the department unspecified; the supplier, warehouse
        /// and both flags are always sent.
        /// </summary>
        public GetPreOrderRequest(long supplierId, long warehouseId, bool loadPromo, bool loadMrp, long? departmentId)
        {
            SupplierId = supplierId;
            WarehouseId = warehouseId;
            LoadPromo = loadPromo;
            LoadMrp = loadMrp;
            DepartmentId = departmentId;
        }

        public long SupplierId { get; set; }
        public long WarehouseId { get; set; }
        public bool LoadPromo { get; set; }
        public bool LoadMrp { get; set; }
        public long? DepartmentId { get; set; }
    }

    [System.Serializable]
    public class GetPreOrderResponse : ResponseModel
    {
        public OrderLineItemModel[] PreOrderLineModels { get; set; }

        /// <summary>
        /// A null array gives a false flag; an empty array is still a true result with no lines.
        /// </summary>
        public GetPreOrderResponse(OrderLineItemModel[] preOrderLineModels) : base(preOrderLineModels != null)
        {
            PreOrderLineModels = preOrderLineModels;
        }

        public GetPreOrderResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
