/*
 * Sets a single RestaurantOrderRowStatus on the listed rows of an order and records who updated
 * them. It implements ISetRestaurantOrderRowsStatusRequest.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;
using System;
using Common.Enum;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class SetRestaurantOrderRowsStatusRequest : IReturn<SetRestaurantOrderRowsStatusResponse>, ISetRestaurantOrderRowsStatusRequest
{
    public long OrderId { get; set; }
    public long[] RowIds { get; set; } = Array.Empty<long>();
    public RestaurantOrderRowStatus Status { get; set; }
    public string UpdatedBy { get; set; }

    public SetRestaurantOrderRowsStatusRequest(long orderId, long[] rowIds, RestaurantOrderRowStatus status, string updatedBy)
    {
        OrderId = orderId;
        // A null row list becomes an empty array, so RowIds is not null after construction. For
        // example, null becomes an array of length 0.
        RowIds = rowIds ?? Array.Empty<long>();
        Status = status;
        UpdatedBy = updatedBy;
    }
}
