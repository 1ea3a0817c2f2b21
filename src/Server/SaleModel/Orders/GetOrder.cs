/*
 * Fetches one order by its id; the response carries the OrderModel or an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Orders
{
    [System.Serializable]
    public class GetOrderRequest : ServiceStack.IReturn<GetOrderResponse>
    {
        public GetOrderRequest(long orderId)
        {
            OrderId = orderId;
        }

        public long OrderId { get; set; }
    }

    [System.Serializable]
    public class GetOrderResponse : ResponseModel
    {
        public OrderModel OrderModel { get; set; }
        /// <summary>
        /// The flag is true only when an order is returned, so a lookup that finds nothing yields
        /// false with OrderModel null.
        /// </summary>
        public GetOrderResponse(OrderModel orderModel) : base(orderModel != null)
        {
            OrderModel = orderModel;
        }

        public GetOrderResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
