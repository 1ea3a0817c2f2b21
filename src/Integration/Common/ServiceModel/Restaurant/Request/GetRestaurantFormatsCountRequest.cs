/*
 * Wraps a restaurant formats filter for a count query. Its declared reply type is
 * RestaurantFormatsResponse, the same as the list request's.
 */
using Common.Model.Filter;
using ServiceStack;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class GetRestaurantFormatsCountRequest : IReturn<RestaurantFormatsResponse>
{
    public RestaurantFormatsFilter Filter { get; set; }

    /// <summary>
    /// The empty constructor leaves Filter null until it is assigned.
    /// </summary>
    public GetRestaurantFormatsCountRequest()
    {
    }

    public GetRestaurantFormatsCountRequest(RestaurantFormatsFilter filter)
    {
        Filter = filter;
    }
}
