/*
 * Parameterless request for the server configuration, answered with GetServerConfigResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.ServerConfig
{
    [System.Serializable]
    public class GetServerConfigRequest : IReturn<GetServerConfigResponse>
    {
        public GetServerConfigRequest()
        { 
        }
    }
}
