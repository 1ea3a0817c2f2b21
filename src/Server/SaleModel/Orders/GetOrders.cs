/*
 * Lists orders matching an OrdersFilter; the response holds an OrderModel array or an exception
 * and code.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Orders
{
    [System.Serializable]
    public class GetOrdersResponse : ResponseModel
    {
        public Model.OrderModel[] OrderModels { get; set; }

        /// <summary>
        /// An empty array is still a successful result; only a null array gives a false flag.
        /// </summary>
        public GetOrdersResponse(Model.OrderModel[] orderModels) : base(orderModels != null)
        {
            OrderModels = orderModels;
        }

        public GetOrdersResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }

    [System.Serializable]
    public class GetOrdersRequest : ServiceStack.IReturn<GetOrdersResponse>
    {
        public GetOrdersRequest(Model.Filter.OrdersFilter filter)
        {
            Filter = filter;
        }

        public Model.Filter.OrdersFilter Filter { get; set; }
    }
}
