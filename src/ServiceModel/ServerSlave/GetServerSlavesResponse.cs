/*
 * Reply that lists server slaves.
 */
using Common.Model;

namespace Common.Service.ServiceModel.ServerSlave
{
    [System.Serializable]
    public class GetServerSlavesResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public ServerSlaveModel[] ServerSlaveModels { get; set; }
        /// <summary>
        /// Null gives the base false and leaves ServerSlaveModels null. An empty array gives true.
        /// </summary>
        public GetServerSlavesResponse(ServerSlaveModel[] serverSlaveModels) : base(serverSlaveModels != null)
        {
            ServerSlaveModels = serverSlaveModels;
        }
        public GetServerSlavesResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
