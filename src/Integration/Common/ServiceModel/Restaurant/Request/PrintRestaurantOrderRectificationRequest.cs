/*
 * Asks to print a kitchen rectification of a given KitchenRectificationType for selected rows of
 * an order, recording the creator. It also implements IPrintRestaurantOrderRectificationRequest.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;
using System;
using Common.Enum;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class PrintRestaurantOrderRectificationRequest : IReturn<PrintRestaurantOrderRectificationResponse>, IPrintRestaurantOrderRectificationRequest
{
    public long OrderId { get; set; }
    /// <summary>
    /// The initializer gives an empty array as the default value.
    /// </summary>
    public long[] RowIds { get; set; } = Array.Empty<long>();
    public KitchenRectificationType RectificationType { get; set; }
    public string CreatedBy { get; set; }

    public PrintRestaurantOrderRectificationRequest(long orderId, long[] rowIds, KitchenRectificationType rectificationType, string createdBy)
    {
        OrderId = orderId;
        // A null row list becomes an empty array, so RowIds is not null after construction. For
        // example, null becomes an array of length 0.
        RowIds = rowIds ?? Array.Empty<long>();
        RectificationType = rectificationType;
        CreatedBy = createdBy;
    }
}
