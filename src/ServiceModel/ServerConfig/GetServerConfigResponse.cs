/*
 * Reply that carries the server configuration model.
 */
using Common.Model;
using System;

namespace Common.Service.ServiceModel.ServerConfig
{
    [System.Serializable]
    public class GetServerConfigResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public ServerConfigModel ServerConfigModel { get; set; }

        /// <summary>
        /// A null model gives the base false. This differs from the default ID replies, which
        /// always pass true.
        /// </summary>
        public GetServerConfigResponse(ServerConfigModel serverConfigModel) : base(serverConfigModel != null)
        {
            ServerConfigModel = serverConfigModel;
        }

        public GetServerConfigResponse(Exception ex, int code) : base(ex, code) { }
    }
}
