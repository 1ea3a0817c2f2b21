/*
 * Defines the request and response messages for server slaves: assigning them to entities,
 * fetching one by ID, adding or updating one, deleting several and counting those matching a
 * filter. Each request implements ServiceStack's IReturn<T>, which binds it to its response type
 * so a typed client call returns that response without a cast. Each response derives from
 * ResponseModel and has two constructors: one takes a result, and the other takes an exception and
 * an int code, and both pass their values to the base class. The types only hold data and need no
 * particular call order.
 */
using Common.Enum;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using System;

using ServiceStack;

namespace Common.Service.ServiceModel.ServerSlave
{
    /// <summary>
    /// Carries two ID lists. EntityType says which kind of entity EntityIds refer to, and
    /// ServerSlaveIds lists the slaves to assign. The arrays are stored by reference, so any change
    /// the caller makes to them afterwards is seen by the request.
    /// </summary>
    [Serializable]
    public class AssignServerSlavesRequest : IReturn<AssignServerSlavesResponse>
    {
        public EntityType EntityType { get; set; }
        public long[] EntityIds { get; set; }
        public long[] ServerSlaveIds { get; set; }
        public AssignServerSlavesRequest(EntityType entityType, long[] entityIds, long[] serverSlaveIds)
        {
            EntityType = entityType;
            EntityIds = entityIds;
            ServerSlaveIds = serverSlaveIds;
        }
    }

    [Serializable]
    public class AssignServerSlavesResponse : ResponseModel
    {
        public AssignServerSlavesResponse(bool res) : base(res)
        {
        }

        public AssignServerSlavesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetServerSlaveRequest : IReturn<GetServerSlaveResponse>
    {
        public long ID { get; set; }

        public GetServerSlaveRequest(long serverSlaveID)
        {
            ID = serverSlaveID;
        }
    }

    [Serializable]
    public class GetServerSlaveResponse : ResponseModel
    {
        public ServerSlaveModel ServerSlaveModel { get; set; }
        /// <summary>
        /// Passes whether a model was supplied to ResponseModel's bool constructor. A null lookup
        /// result therefore gives a false flag, and ServerSlaveModel stays null.
        /// </summary>
        public GetServerSlaveResponse(ServerSlaveModel serverSlaveModel): base(serverSlaveModel != null)
        {
            ServerSlaveModel = serverSlaveModel;
        }
        
        public GetServerSlaveResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class AddOrUpdateServerSlaveRequest : IReturn<AddOrUpdateServerSlaveResponse>
    {
        public ServerSlaveModel ServerSlaveModel { get; set; }

        public AddOrUpdateServerSlaveRequest(ServerSlaveModel serverSlaveModel)
        {
            ServerSlaveModel = serverSlaveModel;
        }
    }

    [Serializable]
    public class AddOrUpdateServerSlaveResponse : ResponseModel
    {
        public ServerSlaveModel ServerSlaveModel { get; set; }
        public AddOrUpdateServerSlaveResponse(ServerSlaveModel serverSlaveModel) : base(serverSlaveModel != null)
        {
            ServerSlaveModel = serverSlaveModel;
        }

        public AddOrUpdateServerSlaveResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteServerSlavesRequest : IReturn<DeleteServerSlavesResponse>
    {
        public ServerSlaveModel[] ServerSlaveModels { get; set; }

        public DeleteServerSlavesRequest(ServerSlaveModel[] serverSlaveModels)
        {
            ServerSlaveModels = serverSlaveModels;
        }
    }

    [Serializable]
    public class DeleteServerSlavesResponse : ResponseModel
    {
        public DeleteServerSlavesResponse(bool res) : base(res)
        {
        }

        public DeleteServerSlavesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetServerSlavesCountRequest : IReturn<GetServerSlavesCountResponse>
    {
        public ServerSlaveFilter Filter { get; set; }

        public GetServerSlavesCountRequest(ServerSlaveFilter filter)
        {
            Filter = filter;
        }
    }

    [Serializable]
    public class GetServerSlavesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives the base a false flag and leaves Count at 0, while a count of 5 gives
        /// true and Count 5. Count alone therefore can't tell an empty result from a missing one;
        /// check the flag as well.
        /// </summary>
        public GetServerSlavesCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetServerSlavesCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
