/*
 * Carries the restaurant formats to delete. It shares RestaurantFormatsResponse as its reply with
 * the other format requests.
 */
using ServiceStack;
using System;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request;

[Serializable]
public class DeleteRestaurantFormatsRequest : IReturn<RestaurantFormatsResponse>
{
    public Common.Model.RestaurantFormatModel[] Formats { get; set; }

    /// <summary>
    /// The empty constructor leaves Formats null until it is assigned.
    /// </summary>
    public DeleteRestaurantFormatsRequest()
    {
    }

    public DeleteRestaurantFormatsRequest(Common.Model.RestaurantFormatModel[] formats)
    {
        Formats = formats;
    }
}
