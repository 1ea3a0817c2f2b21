/*
 * Saves an OrderModel: the request carries the order to store, and the response returns an order
 * or an exception with an int code forwarded to ResponseModel.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Orders
{
    [System.Serializable]
    public class AddOrUpdateOrderRequest : ServiceStack.IReturn<AddOrUpdateOrderResponse>
    {
        public AddOrUpdateOrderRequest(OrderModel orderModel)
        {
            OrderModel = orderModel;
        }

        public OrderModel OrderModel { get; set; }
    }

    [System.Serializable]
    public class AddOrUpdateOrderResponse : ResponseModel
    {
        /// <summary>
        /// Only a non-null returned order yields a true flag; null leaves OrderModel null and the
        /// flag false.
        /// </summary>
        public AddOrUpdateOrderResponse(OrderModel orderModel) : base(orderModel != null)
        {
            OrderModel = orderModel;
        }
        public OrderModel OrderModel { get; set; }

        public AddOrUpdateOrderResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
