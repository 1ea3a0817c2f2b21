/*
 * Reply to a server config add or update, holding the resulting model.
 */
using Common.Model;

namespace Common.Service.ServiceModel.ServerConfig
{
    [System.Serializable]
    public class AddOrUpdateServerConfigResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public ServerConfigModel ServerConfigModel { get; set; }

        /// <summary>
        /// A null model gives the base false. The exception constructor leaves ServerConfigModel
        /// null.
        /// </summary>
        public AddOrUpdateServerConfigResponse(ServerConfigModel serverConfigModel) : base(serverConfigModel != null)
        {
            ServerConfigModel = serverConfigModel;
        }

        public AddOrUpdateServerConfigResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
