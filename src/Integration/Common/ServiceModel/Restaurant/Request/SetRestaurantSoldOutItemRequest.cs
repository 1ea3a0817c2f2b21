/*
 * Sets whether a restaurant item is available, with an optional quantity and the creator. Its
 * typed reply is RestaurantSoldOutItemsResponse, and it implements
 * ISetRestaurantSoldOutItemRequest.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class SetRestaurantSoldOutItemRequest : IReturn<RestaurantSoldOutItemsResponse>, ISetRestaurantSoldOutItemRequest
{
    public long? ItemId { get; set; }
    public double? Quantity { get; set; }
    public bool Available { get; set; }
    public string CreatedBy { get; set; }

    /// <summary>
    /// The empty constructor leaves ItemId and Quantity null and Available false.
    /// </summary>
    public SetRestaurantSoldOutItemRequest()
    {
    }

    public SetRestaurantSoldOutItemRequest(long? itemId, double? quantity, bool available, string createdBy)
    {
        ItemId = itemId;
        Quantity = quantity;
        Available = available;
        CreatedBy = createdBy;
    }
}
