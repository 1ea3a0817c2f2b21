/*
 * Requests the variants of one item with their stock, optionally limited to a warehouse; the
 * response returns an ItemVariantStockModel array or an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    public class GetItemVariantStocksRequest : ServiceStack.IReturn<GetItemVariantStocksResponse>
    {
        /// <summary>
        /// warehouseID may be null, which leaves the warehouse unspecified; WithStock is a plain
        /// bool that is always sent.
        /// </summary>
        public GetItemVariantStocksRequest(long itemId, bool withStock, long? warehouseID)
        {
            ItemId = itemId;
            WithStock = withStock;
            WarehouseID = warehouseID;
        }

        public long ItemId { get; set; }
        public bool WithStock { get; set; }
        public long? WarehouseID { get; set; }
    }

    [System.Serializable]
    public class GetItemVariantStocksResponse : ResponseModel
    {
        public ItemVariantStockModel[] ItemVariants { get; set; }

        /// <summary>
        /// The flag passed to ResponseModel is false only for a null array; an item with no
        /// variants can still return an empty array with true.
        /// </summary>
        public GetItemVariantStocksResponse(ItemVariantStockModel[] itemVariants) : base(itemVariants != null)
        {
            ItemVariants = itemVariants;
        }

        public GetItemVariantStocksResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
