/*
 * Declares the nation messages: add or update one, delete several, and list or count by a
 * NationsFilter, with each request bound to its response through ServiceStack's IReturn<T>. The
 * list and count requests take the same filter type, so one filter can be sent to both. Each
 * response passes ResponseModel either a bool derived from its result or an exception with an int
 * code.
 */
using System;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Nation
{
    [Serializable]
    public class AddOrUpdateNationRequest : IReturn<AddOrUpdateNationResponse>
    {
        public NationModel NationModel { get; set; }
        
        public AddOrUpdateNationRequest(NationModel nationModel)
        {
            NationModel = nationModel;
        }
    }

    [Serializable]
    public class AddOrUpdateNationResponse : ResponseModel
    {
        public NationModel NationModel { get;  set; }
        
        /// <summary>
        /// The flag is true only when a nation model comes back; a null result leaves NationModel
        /// null.
        /// </summary>
        public AddOrUpdateNationResponse(NationModel nationModel) : base(nationModel != null)
        {
            NationModel = nationModel;
        }

        public AddOrUpdateNationResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteNationsRequest : IReturn<DeleteNationsResponse>
    {
        public NationModel[] NationModels { get; set; }
        
        /// <summary>
        /// Deletion is sent whole NationModel objects, not their IDs.
        /// </summary>
        public DeleteNationsRequest(NationModel[] nationModels)
        {
            NationModels = nationModels;
        }
    }

    [Serializable]
    public class DeleteNationsResponse : ResponseModel
    {
        /// <summary>
        /// The delete outcome is only a bool, and no models are returned.
        /// </summary>
        public DeleteNationsResponse(bool res) : base(res)
        {
        }
        
        public DeleteNationsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetNationsCountRequest : IReturn<GetNationsCountResponse>
    {
        public NationsFilter Filter { get; set; }
        public GetNationsCountRequest(NationsFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetNationsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives false and Count 0, while 195 gives true and Count 195.
        /// </summary>
        public GetNationsCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetNationsCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetNationsRequest : IReturn<GetNationsResponse>
    {
        public NationsFilter Filter { get; set; }
        public GetNationsRequest(NationsFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetNationsResponse : ResponseModel
    {
        public NationModel[] NationModels { get; set; }

        /// <summary>
        /// An empty array still gives true; only null gives false.
        /// </summary>
        public GetNationsResponse(NationModel[] nationModels) : base(nationModels != null)
        {
            NationModels = nationModels;
        }

        public GetNationsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
