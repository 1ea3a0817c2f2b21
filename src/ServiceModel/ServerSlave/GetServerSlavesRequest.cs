/*
 * Request for the server slaves that match a ServerSlaveFilter, answered with an array in
 * GetServerSlavesResponse.
 */
using Common.Model;
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.ServerSlave
{
    [System.Serializable]
    public class GetServerSlavesRequest : IReturn<GetServerSlavesResponse>
    {
        public ServerSlaveFilter Filter { get; set; }

        public GetServerSlavesRequest(ServerSlaveFilter serverSlaveFilter)
        {
            Filter = serverSlaveFilter;
        }
    }
}
