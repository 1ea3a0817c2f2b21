/*
 * Reply carrying restaurant formats together with a count.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class RestaurantFormatsResponse : ResponseModel
    {
        public RestaurantFormatModel[] Formats { get; set; }

        public int Count { get; set; }

        /// <summary>
        /// Result depends only on formats being non-null; count is stored as given, so an empty
        /// array still has Result true.
        /// </summary>
        public RestaurantFormatsResponse(RestaurantFormatModel[] formats, int count) : base(formats != null)
        {
            Formats = formats;
            Count = count;
        }

        public RestaurantFormatsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
