/*
 * Request for an item's price within a price group, addressing the item either by a string
 * reference or by a numeric id; one of the two constructors is used, and the other field keeps its
 * default.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    [System.Serializable]
    public class GetItemPriceRequest : ServiceStack.IReturn<Response.GetItemPriceResponse>
    {
        public GetItemPriceRequest(string itemRef, long priceGroupId)
        {
            ItemRef = itemRef;
            PriceGroupId = priceGroupId;
        }
        /// <summary>
        /// This overload leaves ItemRef null, and the string overload leaves ItemID null. A literal
        /// null first argument matches both overloads and does not compile without a cast.
        /// </summary>
        public GetItemPriceRequest(long? itemID, long priceGroupId)
        {
            ItemID = itemID;
            PriceGroupId = priceGroupId;
        }

        public long PriceGroupId { get; set; }
        public long? ItemID { get;  set; }
        public string ItemRef { get;  set; }
    }
}
