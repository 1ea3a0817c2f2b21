/*
 * Parameterless request for the default price group ID.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.ServerConfig
{
    [System.Serializable]
    public class GetDefaultPriceGroupRequest : IReturn<GetDefaultPriceGroupResponse>
    {
        public GetDefaultPriceGroupRequest() { }
    }
}
