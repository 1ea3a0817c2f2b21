/*
 * Requests a stock snapshot for one warehouse at a given date; the response returns an
 * ItemsStockModel array or an exception and code.
 */
using Common.Model.Report;
using Common.Service.ServiceHelper;
using System;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    public class GetItemsStockRequest : ServiceStack.IReturn<GetItemsStockResponse>
    {
        public GetItemsStockRequest(DateTime date, long warehouseID, bool? onlyPositive, bool? notZero)
        {
            Date = date;
            WarehouseID = warehouseID;
            OnlyPositive = onlyPositive;
            NotZero = notZero;
        }

        public DateTime Date { get; set; }
        public long WarehouseID { get; set; }
        /// <summary>
        /// Both options are nullable, so a caller can leave either one unset instead of forcing
        /// true or false.
        /// </summary>
        public bool? OnlyPositive { get; set; }
        public bool? NotZero { get; set; }
    }

    [System.Serializable]
    public class GetItemsStockResponse : ResponseModel
    {
        public ItemsStockModel[] ItemsStockModels { get; set; }

        /// <summary>
        /// A null array gives a false flag; an empty array still gives true.
        /// </summary>
        public GetItemsStockResponse(ItemsStockModel[] itemsStockModels) : base(itemsStockModels != null)
        {
            ItemsStockModels = itemsStockModels;
        }

        public GetItemsStockResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
