/*
 * Request naming the ids of orders to combine; the response carries a single resulting OrderModel,
 * or an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Orders
{
    [System.Serializable]
    public class MargeOrdersRequest : ServiceStack.IReturn<MargeOrdersResponse>
    {
        public MargeOrdersRequest(long[] orderModelsID)
        {
            OrderModelsID = orderModelsID;
        }

        public long[] OrderModelsID { get; set; }
    }

    [System.Serializable]
    public class MargeOrdersResponse : ResponseModel
    {
        public OrderModel OrderModel { get; set; }
        /// <summary>
        /// The flag is true only when a combined order is returned; null gives false.
        /// </summary>
        public MargeOrdersResponse(OrderModel orderModel) : base(orderModel != null)
        {
            OrderModel = orderModel;
        }

        public MargeOrdersResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
