/*
 * Asks for the restaurant sold-out items. It carries no data and expects a
 * RestaurantSoldOutItemsResponse.
 */
using ServiceStack;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class GetRestaurantSoldOutItemsRequest : IReturn<RestaurantSoldOutItemsResponse>
{
}
