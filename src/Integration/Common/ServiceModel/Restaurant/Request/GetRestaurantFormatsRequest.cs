/*
 * Wraps a restaurant formats filter for a list query, and its typed reply is
 * RestaurantFormatsResponse.
 */
using Common.Model.Filter;
using ServiceStack;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class GetRestaurantFormatsRequest : IReturn<RestaurantFormatsResponse>
{
    public RestaurantFormatsFilter Filter { get; set; }

    /// <summary>
    /// The empty constructor leaves Filter null until it is assigned.
    /// </summary>
    public GetRestaurantFormatsRequest()
    {
    }

    public GetRestaurantFormatsRequest(RestaurantFormatsFilter filter)
    {
        Filter = filter;
    }
}
