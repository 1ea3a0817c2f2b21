/*
 * Asks to reprint selected rows of a restaurant order, recording the creator. It also implements
 * IReprintRestaurantOrderRequest.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class ReprintRestaurantOrderRequest : IReturn<ReprintRestaurantOrderResponse>, IReprintRestaurantOrderRequest
{
    public long OrderId { get; set; }
    public long[] RowIds { get; set; } = Array.Empty<long>();
    public string CreatedBy { get; set; }

    public ReprintRestaurantOrderRequest(long orderId, long[] rowIds, string createdBy)
    {
        OrderId = orderId;
        // A null row list becomes an empty array, so RowIds is not null after construction.
        RowIds = rowIds ?? Array.Empty<long>();
        CreatedBy = createdBy;
    }
}
