/*
 * Counts orders matching an OrdersFilter; the response carries the count or an exception and code.
 */
using System;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Orders
{
    [System.Serializable]
    public class GetOrdersCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives Count 0 and flag false, whereas a real count of 0 keeps the flag
        /// true, e.g. no matching orders.
        /// </summary>
        public GetOrdersCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetOrdersCountResponse(System.Exception ex, int code) : base(ex, code) { }
    }

    [System.Serializable]
    public class GetOrdersCountRequest : ServiceStack.IReturn<GetOrdersCountResponse>
    {
        public GetOrdersCountRequest(Model.Filter.OrdersFilter filter)
        {
            Filter = filter;
        }

        public Model.Filter.OrdersFilter Filter { get; set; }
    }
}
