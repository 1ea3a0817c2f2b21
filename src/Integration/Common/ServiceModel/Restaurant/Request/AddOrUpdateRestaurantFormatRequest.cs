/*
 * Carries one restaurant format to add or update, and its typed reply is
 * RestaurantFormatsResponse.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class AddOrUpdateRestaurantFormatRequest : IReturn<Common.Service.ServiceModel.Restaurant.Response.RestaurantFormatsResponse>
{
    public RestaurantFormatModel Format { get; set; }

    /// <summary>
    /// The empty constructor lets a serializer or a caller create the request and set Format
    /// afterwards.
    /// </summary>
    public AddOrUpdateRestaurantFormatRequest()
    {
    }

    public AddOrUpdateRestaurantFormatRequest(RestaurantFormatModel format)
    {
        Format = format;
    }
}
