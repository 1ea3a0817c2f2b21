/*
 * Serializable ResponseModel subclasses carry table results for lists, single records, counts,
 * saves, deletes, on-the-fly additions and merges. Constructors that take a payload store it and
 * pass the base a flag derived from it. Constructors that take only a bool forward it unchanged.
 * Exception constructors hand the exception and code to the base and leave any payload null or 0.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Restaurant.Response
{
    [Serializable]
    public class GetRestaurantTablesResponse : ResponseModel
    {
        public RestaurantTableModel[] RestaurantTableModels { get; set; }

        /// <summary>
        /// Only null is tested, so an empty table array still passes true.
        /// </summary>
        public GetRestaurantTablesResponse(RestaurantTableModel[] restaurantTableModels) : base(restaurantTableModels != null)
        {
            RestaurantTableModels = restaurantTableModels;
        }

        public GetRestaurantTablesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantTableResponse : ResponseModel
    {
        public RestaurantTableModel RestaurantTableModel { get; set; }

        public GetRestaurantTableResponse(RestaurantTableModel restaurantTableModel) : base(restaurantTableModel != null)
        {
            RestaurantTableModel = restaurantTableModel;
        }

        public GetRestaurantTableResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetRestaurantTablesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives false and Count 0 through GetValueOrDefault, while 12 gives true and
        /// Count 12.
        /// </summary>
        public GetRestaurantTablesCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetRestaurantTablesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateRestaurantTableResponse : ResponseModel
    {
        public RestaurantTableModel RestaurantTableModel { get; set; }

        public AddOrUpdateRestaurantTableResponse(RestaurantTableModel restaurantTableModel) : base(restaurantTableModel != null)
        {
            RestaurantTableModel = restaurantTableModel;
        }

        public AddOrUpdateRestaurantTableResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteRestaurantTablesResponse : ResponseModel
    {
        /// <summary>
        /// Deletes, on-the-fly additions and merges return no payload, only this bool.
        /// </summary>
        public DeleteRestaurantTablesResponse(bool result) : base(result)
        {
        }

        public DeleteRestaurantTablesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddRestaurantTableOnTheFlyResponse : ResponseModel
    {
        public AddRestaurantTableOnTheFlyResponse(bool result) : base(result)
        {
        }

        /// <summary>
        /// The long code is cast to int, which in the default unchecked context keeps only the low
        /// 32 bits, so 4294967297 arrives as 1.
        /// </summary>
        public AddRestaurantTableOnTheFlyResponse(Exception ex, long code) : base(ex, (int)code)
        {
        }
    }

    [Serializable]
    public class MergeRestaurantTablesResponse : ResponseModel
    {
        public MergeRestaurantTablesResponse(bool result) : base(result)
        {
        }

        public MergeRestaurantTablesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
