/*
 * Sends a batch of line changes for an existing restaurant order, with optional covers and the
 * creator. It implements ISyncRestaurantOrderLinesRequest.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class SyncRestaurantOrderLinesRequest : IReturn<SyncRestaurantOrderLinesResponse>, ISyncRestaurantOrderLinesRequest
{
    public long OrderId { get; set; }
    public int? Covers { get; set; }
    /// <summary>
    /// Defaults to an empty array, so a request built with the empty constructor carries no
    /// changes.
    /// </summary>
    public Common.Model.RestaurantLineChangeModel[] Changes { get; set; } = Array.Empty<Common.Model.RestaurantLineChangeModel>();
    public string CreatedBy { get; set; }

    public SyncRestaurantOrderLinesRequest()
    {
    }

    public SyncRestaurantOrderLinesRequest(long orderId, int? covers, Common.Model.RestaurantLineChangeModel[] changes, string createdBy)
    {
        OrderId = orderId;
        Covers = covers;
        // A null change list becomes an empty array, so Changes is not null after construction.
        Changes = changes ?? Array.Empty<Common.Model.RestaurantLineChangeModel>();
        CreatedBy = createdBy;
    }
}
