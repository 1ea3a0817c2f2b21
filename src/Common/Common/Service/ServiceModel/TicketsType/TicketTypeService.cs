/*
 * Declares the messages for managing ticket types: add or update one, delete several, list by
 * filter and count by filter. The list and count requests take the same TicketsTypeFilter type, so
 * one filter can be sent to both to get the matching models and how many there are. Each response
 * passes ResponseModel either a bool derived from its result or an exception with an int code.
 */
using System;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.TicketsType
{
    [Serializable]
    public class AddOrUpdateTicketsTypeRequest : IReturn<AddOrUpdateTicketsTypeResponse>
    {
        public TicketsTypeModel Model { get; set; }

        public AddOrUpdateTicketsTypeRequest(TicketsTypeModel model)
        {
            Model = model;
        }
    }

    [Serializable]
    public class AddOrUpdateTicketsTypeResponse : ResponseModel
    {
        public TicketsTypeModel Model { get; set; }
        /// <summary>
        /// The base flag is model != null, so a save that returns no model comes back false with
        /// Model null.
        /// </summary>
        public AddOrUpdateTicketsTypeResponse(TicketsTypeModel model) : base(model != null)
        {
            Model = model;
        }

        public AddOrUpdateTicketsTypeResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteTicketsTypesRequest : IReturn<DeleteTicketsTypesResponse>
    {
        public TicketsTypeModel[] Models { get; set; }

        public DeleteTicketsTypesRequest(TicketsTypeModel[] models)
        {
            Models = models;
        }
    }

    [Serializable]
    public class DeleteTicketsTypesResponse : ResponseModel
    {
        /// <summary>
        /// The delete outcome is a plain bool, and unlike the other responses it carries nothing
        /// else.
        /// </summary>
        public DeleteTicketsTypesResponse(bool res) : base(res)
        {
        }

        public DeleteTicketsTypesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetTicketsTypesCountRequest : IReturn<GetTicketsTypesCountResponse>
    {
        public TicketsTypeFilter Filter { get; set; }

        public GetTicketsTypesCountRequest(TicketsTypeFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetTicketsTypesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// Count falls back to 0 with a false flag when the count is null, while 3 gives Count 3
        /// and a true flag.
        /// </summary>
        public GetTicketsTypesCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetTicketsTypesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetTicketsTypesRequest : IReturn<GetTicketsTypesResponse>
    {
        public TicketsTypeFilter Filter { get; set; }

        public GetTicketsTypesRequest(TicketsTypeFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetTicketsTypesResponse : ResponseModel
    {
        public TicketsTypeModel[] Models { get; set; }

        /// <summary>
        /// A null array gives a false flag, while an empty array still gives true.
        /// </summary>
        public GetTicketsTypesResponse(TicketsTypeModel[] models) : base(models != null)
        {
            Models = models;
        }

        public GetTicketsTypesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
