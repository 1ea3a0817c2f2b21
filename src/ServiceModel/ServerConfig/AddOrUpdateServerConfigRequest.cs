/*
 * Request that carries a server config model to add or update, answered with
 * AddOrUpdateServerConfigResponse.
 */
using Common.Model;
using ServiceStack;

namespace Common.Service.ServiceModel.ServerConfig
{
    [System.Serializable]
    public class AddOrUpdateServerConfigRequest : IReturn<AddOrUpdateServerConfigResponse>
    {
        public ServerConfigModel ServerConfig { get; set; }

        public AddOrUpdateServerConfigRequest(ServerConfigModel serverConfig)
        {
            ServerConfig = serverConfig;
        }
    }
}
