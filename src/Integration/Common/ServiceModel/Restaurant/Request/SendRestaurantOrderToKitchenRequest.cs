/*
 * Asks to send a restaurant order, identified by its id, to the kitchen, and records who did it.
 * It implements ISendRestaurantOrderToKitchenRequest.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class SendRestaurantOrderToKitchenRequest : IReturn<SendRestaurantOrderToKitchenResponse>, ISendRestaurantOrderToKitchenRequest
{
    public long OrderId { get; set; }
    public string CreatedBy { get; set; }

    public SendRestaurantOrderToKitchenRequest(long orderId, string createdBy)
    {
        OrderId = orderId;
        CreatedBy = createdBy;
    }
}
