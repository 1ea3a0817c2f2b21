/*
 * Request to set a new price for one item, tagged with the acting user's name, and its
 * payload-free response that forwards a boolean or an exception and code to ResponseModel.
 */
using Common.Service.ServiceHelper;
using System;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    public class AddOrUpdatePriceTableRequest : ServiceStack.IReturn<AddOrUpdatePriceTableResponse>
    {
        public AddOrUpdatePriceTableRequest(long itemId, double newPrice, string user)
        {
            ItemId = itemId;
            NewPrice = newPrice;
            User = user;
        }

        public long ItemId { get; set; }
        /// <summary>
        /// Held as double, so fractional prices are sent as floating-point values, not decimals.
        /// </summary>
        public double NewPrice { get; set; }
        public string User { get; set; }
    }

    [System.Serializable]
    public class AddOrUpdatePriceTableResponse : ResponseModel
    {
        public AddOrUpdatePriceTableResponse(bool res) : base(res)
        {
        }

        public AddOrUpdatePriceTableResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
