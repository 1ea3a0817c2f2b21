/*
 * Request listing the OrderModel objects to delete; the response carries only the boolean outcome
 * or an exception and code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Orders
{
    [System.Serializable]
    public class DeleteOrdersRequest : ServiceStack.IReturn<DeleteOrdersResponse>
    {
      
        public Model.OrderModel[] OrderModels { get; set; }
        public DeleteOrdersRequest(Model.OrderModel[] orderModels)
        {
            OrderModels = orderModels;
        }
    }

    [System.Serializable]
    public class DeleteOrdersResponse : ResponseModel
    {
        /// <summary>
        /// The boolean is passed through to ResponseModel unchanged; no deleted count or ids are
        /// returned.
        /// </summary>
        public DeleteOrdersResponse(bool res) : base(res)
        {
        }

        public DeleteOrdersResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
