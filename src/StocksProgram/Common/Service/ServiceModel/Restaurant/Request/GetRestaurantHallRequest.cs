using System;
using ServiceStack;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Restaurant.Response;

namespace Common.Service.ServiceModel.Restaurant.Request
{
    /// <summary>
    /// The GetRestaurantHallRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantHallRequest : IReturn<GetRestaurantHallResponse>
    {
        /// <summary>
        /// Gets or sets the value of the ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// The GetRestaurantHallRequest.
        /// </summary>
        public GetRestaurantHallRequest(long id)
        {
            // Fetches one hall by id. The id is not validated here, so zero or negative values
            // reach the service unchanged.
            ID = id;
        }
    }

    /// <summary>
    /// The GetRestaurantHallsCountRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantHallsCountRequest : IReturn<GetRestaurantHallsCountResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantHallsFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantHallsCountRequest.
        /// </summary>
        public GetRestaurantHallsCountRequest(RestaurantHallsFilter filter)
        {
            // This takes the same RestaurantHallsFilter type as GetRestaurantHallsRequest, so one
            // filter instance can drive both the list and its count.
            Filter = filter;
        }
    }
    /// <summary>
    /// The GetRestaurantWaiterDevicesRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantWaiterDevicesRequest : IReturn<GetRestaurantWaiterDevicesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantWaiterDevicesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantWaiterDevicesRequest.
        /// </summary>
        public GetRestaurantWaiterDevicesRequest(RestaurantWaiterDevicesFilter filter)
        {
            // This is the list query for waiter devices. A null filter is stored as given, with no
            // default filter built here.
            Filter = filter;
        }
    }

    /// <summary>
    /// The GetRestaurantWaiterDeviceRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantWaiterDeviceRequest : IReturn<GetRestaurantWaiterDeviceResponse>
    {
        /// <summary>
        /// Gets or sets the value of the ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// The GetRestaurantWaiterDeviceRequest.
        /// </summary>
        public GetRestaurantWaiterDeviceRequest(long id)
        {
            // Looks up a single waiter device by id. The id is passed through without any range
            // check.
            ID = id;
        }
    }
    /// <summary>
    /// The GetRestaurantWaiterDevicesCountRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantWaiterDevicesCountRequest : IReturn<GetRestaurantWaiterDevicesCountResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantWaiterDevicesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantWaiterDevicesCountRequest.
        /// </summary>
        public GetRestaurantWaiterDevicesCountRequest(RestaurantWaiterDevicesFilter filter)
        {
            // This shares RestaurantWaiterDevicesFilter with GetRestaurantWaiterDevicesRequest, so
            // a list and its total can be asked for with the same filter.
            Filter = filter;
        }
    }
    /// <summary>
    /// The AddOrUpdateRestaurantWaiterDeviceRequest Class member.
    /// </summary>
    [Serializable]
    public class AddOrUpdateRestaurantWaiterDeviceRequest : IReturn<AddOrUpdateRestaurantWaiterDeviceResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantWaiterDeviceModel
        /// </summary>
        public RestaurantWaiterDeviceModel RestaurantWaiterDeviceModel { get; set; }

        /// <summary>
        /// The AddOrUpdateRestaurantWaiterDeviceRequest Constructor.
        /// </summary>
        public AddOrUpdateRestaurantWaiterDeviceRequest(RestaurantWaiterDeviceModel model)
        {
            // One model serves both add and update. This request carries no separate flag choosing
            // between them and does not reject null.
            RestaurantWaiterDeviceModel = model;
        }
    }

    /// <summary>
    /// The DeleteRestaurantWaiterDevicesRequest Class member.
    /// </summary>
    [Serializable]
    public class DeleteRestaurantWaiterDevicesRequest : IReturn<DeleteRestaurantWaiterDevicesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantWaiterDeviceModels
        /// </summary>
        public RestaurantWaiterDeviceModel[] RestaurantWaiterDeviceModels { get; set; }

        /// <summary>
        /// The DeleteRestaurantWaiterDevicesRequest.
        /// </summary>
        public DeleteRestaurantWaiterDevicesRequest(RestaurantWaiterDeviceModel[] models)
        {
            // Waiter devices are deleted by whole models rather than by ids. The array is kept by
            // reference and may be null or empty.
            RestaurantWaiterDeviceModels = models;
        }
    }
    /// <summary>
    /// The GetRestaurantKitchenDevicesRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantKitchenDevicesRequest : IReturn<GetRestaurantKitchenDevicesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantKitchenDevicesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantKitchenDevicesRequest.
        /// </summary>
        public GetRestaurantKitchenDevicesRequest(RestaurantKitchenDevicesFilter filter)
        {
            // This is the list query for kitchen devices. A null filter is kept as given rather
            // than replaced with a default.
            Filter = filter;
        }
    }

    /// <summary>
    /// The GetRestaurantKitchenDeviceRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantKitchenDeviceRequest : IReturn<GetRestaurantKitchenDeviceResponse>
    {
        /// <summary>
        /// Gets or sets the value of the ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// The GetRestaurantKitchenDeviceRequest.
        /// </summary>
        public GetRestaurantKitchenDeviceRequest(long id)
        {
            // Looks up a single kitchen device by id. Zero or negative ids are not rejected here.
            ID = id;
        }
    }
    /// <summary>
    /// The GetRestaurantKitchenDevicesCountRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantKitchenDevicesCountRequest : IReturn<GetRestaurantKitchenDevicesCountResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantKitchenDevicesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantKitchenDevicesCountRequest.
        /// </summary>
        public GetRestaurantKitchenDevicesCountRequest(RestaurantKitchenDevicesFilter filter)
        {
            // This uses the same RestaurantKitchenDevicesFilter type as the list request, so one
            // filter instance gives both the list and its count.
            Filter = filter;
        }
    }
    /// <summary>
    /// The AddOrUpdateRestaurantKitchenDeviceRequest Class member.
    /// </summary>
    [Serializable]
    public class AddOrUpdateRestaurantKitchenDeviceRequest : IReturn<AddOrUpdateRestaurantKitchenDeviceResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantKitchenDeviceModel
        /// </summary>
        public RestaurantKitchenDeviceModel RestaurantKitchenDeviceModel { get; set; }

        /// <summary>
        /// The AddOrUpdateRestaurantKitchenDeviceRequest Constructor.
        /// </summary>
        public AddOrUpdateRestaurantKitchenDeviceRequest(RestaurantKitchenDeviceModel model)
        {
            // Adding and updating a kitchen device share this one model. No mode flag is sent, and
            // a null model is stored as given.
            RestaurantKitchenDeviceModel = model;
        }
    }

    /// <summary>
    /// The DeleteRestaurantKitchenDevicesRequest Class member.
    /// </summary>
    [Serializable]
    public class DeleteRestaurantKitchenDevicesRequest : IReturn<DeleteRestaurantKitchenDevicesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantKitchenDeviceModels
        /// </summary>
        public RestaurantKitchenDeviceModel[] RestaurantKitchenDeviceModels { get; set; }

        /// <summary>
        /// The DeleteRestaurantKitchenDevicesRequest.
        /// </summary>
        public DeleteRestaurantKitchenDevicesRequest(RestaurantKitchenDeviceModel[] models)
        {
            // Kitchen devices are removed by passing their models. The array is stored as passed,
            // with no null or empty check.
            RestaurantKitchenDeviceModels = models;
        }
    }
    /// <summary>
    /// The GetRestaurantTableDevicesRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantTableDevicesRequest : IReturn<GetRestaurantTableDevicesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantTableDevicesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantTableDevicesRequest.
        /// </summary>
        public GetRestaurantTableDevicesRequest(RestaurantTableDevicesFilter filter)
        {
            // This is the list query for table devices. The filter is stored as given, null
            // included, with no default built here.
            Filter = filter;
        }
    }

    /// <summary>
    /// The GetRestaurantTableDeviceRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantTableDeviceRequest : IReturn<GetRestaurantTableDeviceResponse>
    {
        /// <summary>
        /// Gets or sets the value of the ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// The GetRestaurantTableDeviceRequest.
        /// </summary>
        public GetRestaurantTableDeviceRequest(long id)
        {
            // Looks up a single table device by id. The value reaches the service unchanged,
            // without validation.
            ID = id;
        }
    }
    /// <summary>
    /// The GetRestaurantTableDevicesCountRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantTableDevicesCountRequest : IReturn<GetRestaurantTableDevicesCountResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantTableDevicesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantTableDevicesCountRequest.
        /// </summary>
        public GetRestaurantTableDevicesCountRequest(RestaurantTableDevicesFilter filter)
        {
            // This shares RestaurantTableDevicesFilter with GetRestaurantTableDevicesRequest, so
            // the same filter can be sent for the list and its total.
            Filter = filter;
        }
    }
    /// <summary>
    /// The AddOrUpdateRestaurantTableDeviceRequest Class member.
    /// </summary>
    [Serializable]
    public class AddOrUpdateRestaurantTableDeviceRequest : IReturn<AddOrUpdateRestaurantTableDeviceResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantTableDeviceModel
        /// </summary>
        public RestaurantTableDeviceModel RestaurantTableDeviceModel { get; set; }

        /// <summary>
        /// The AddOrUpdateRestaurantTableDeviceRequest Constructor.
        /// </summary>
        public AddOrUpdateRestaurantTableDeviceRequest(RestaurantTableDeviceModel model)
        {
            // One table device model covers both add and update. The request has no flag between
            // the two and does not check for null.
            RestaurantTableDeviceModel = model;
        }
    }

    /// <summary>
    /// The DeleteRestaurantTableDevicesRequest Class member.
    /// </summary>
    [Serializable]
    public class DeleteRestaurantTableDevicesRequest : IReturn<DeleteRestaurantTableDevicesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantTableDeviceModels
        /// </summary>
        public RestaurantTableDeviceModel[] RestaurantTableDeviceModels { get; set; }

        /// <summary>
        /// The DeleteRestaurantTableDevicesRequest.
        /// </summary>
        public DeleteRestaurantTableDevicesRequest(RestaurantTableDeviceModel[] models)
        {
            // Table devices are deleted by model, not by id. The array reference is kept as passed
            // and may be null or empty.
            RestaurantTableDeviceModels = models;
        }
    }
    /// <summary>
    /// The GetRestaurantTotemDevicesRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantTotemDevicesRequest : IReturn<GetRestaurantTotemDevicesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantTotemDevicesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantTotemDevicesRequest.
        /// </summary>
        public GetRestaurantTotemDevicesRequest(RestaurantTotemDevicesFilter filter)
        {
            // This is the list query for totem devices. A null filter is stored as given, with no
            // default filter created here.
            Filter = filter;
        }
    }

    /// <summary>
    /// The GetRestaurantTotemDeviceRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantTotemDeviceRequest : IReturn<GetRestaurantTotemDeviceResponse>
    {
        /// <summary>
        /// Gets or sets the value of the ID
        /// </summary>
        public long ID { get; set; }

        /// <summary>
        /// The GetRestaurantTotemDeviceRequest.
        /// </summary>
        public GetRestaurantTotemDeviceRequest(long id)
        {
            // Looks up a single totem device by id. No range check is made, so zero or negative
            // ids pass through.
            ID = id;
        }
    }
    /// <summary>
    /// The GetRestaurantTotemDevicesCountRequest Class member.
    /// </summary>
    [Serializable]
    public class GetRestaurantTotemDevicesCountRequest : IReturn<GetRestaurantTotemDevicesCountResponse>
    {
        /// <summary>
        /// Gets or sets the value of the Filter
        /// </summary>
        public RestaurantTotemDevicesFilter Filter { get; set; }

        /// <summary>
        /// The GetRestaurantTotemDevicesCountRequest.
        /// </summary>
        public GetRestaurantTotemDevicesCountRequest(RestaurantTotemDevicesFilter filter)
        {
            // This takes the same RestaurantTotemDevicesFilter type as the list request, so one
            // filter instance can drive both the list and its count.
            Filter = filter;
        }
    }
    /// <summary>
    /// The AddOrUpdateRestaurantTotemDeviceRequest Class member.
    /// </summary>
    [Serializable]
    public class AddOrUpdateRestaurantTotemDeviceRequest : IReturn<AddOrUpdateRestaurantTotemDeviceResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantTotemDeviceModel
        /// </summary>
        public RestaurantTotemDeviceModel RestaurantTotemDeviceModel { get; set; }

        /// <summary>
        /// The AddOrUpdateRestaurantTotemDeviceRequest Constructor.
        /// </summary>
        public AddOrUpdateRestaurantTotemDeviceRequest(RestaurantTotemDeviceModel model)
        {
            // Add and update share this single totem device model. No separate flag is sent, and
            // null is not rejected here.
            RestaurantTotemDeviceModel = model;
        }
    }

    /// <summary>
    /// The DeleteRestaurantTotemDevicesRequest Class member.
    /// </summary>
    [Serializable]
    public class DeleteRestaurantTotemDevicesRequest : IReturn<DeleteRestaurantTotemDevicesResponse>
    {
        /// <summary>
        /// Gets or sets the value of the RestaurantTotemDeviceModels
        /// </summary>
        public RestaurantTotemDeviceModel[] RestaurantTotemDeviceModels { get; set; }

        /// <summary>
        /// The DeleteRestaurantTotemDevicesRequest.
        /// </summary>
        public DeleteRestaurantTotemDevicesRequest(RestaurantTotemDeviceModel[] models)
        {
            // Totem devices are deleted by whole models. The array is kept by reference, and null
            // or empty input is accepted.
            RestaurantTotemDeviceModels = models;
        }
    }
}
