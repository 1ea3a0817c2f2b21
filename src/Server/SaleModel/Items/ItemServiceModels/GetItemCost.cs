/*
 * Asks for the cost of one item in one warehouse; the response carries that cost as a double or an
 * exception and code.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    public class GetItemCostRequest : ServiceStack.IReturn<GetItemCostResponse>
    {
        public GetItemCostRequest(long itemId, long warehouseId)
        {
            ItemId = itemId;
            WarehouseId = warehouseId;
        }

        public long ItemId { get; set; }
        public long WarehouseId { get; set; }
    }

    [System.Serializable]
    public class GetItemCostResponse : ResponseModel
    {
        public double ItemCost { get; set; }

        /// <summary>
        /// A null cost gives flag false and ItemCost 0, so a real cost of 0 can only be told apart
        /// through the flag.
        /// </summary>
        public GetItemCostResponse(double? itemCost) : base(itemCost.HasValue)
        {
            ItemCost = itemCost.GetValueOrDefault();
        }

        public GetItemCostResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
