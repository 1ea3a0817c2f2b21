/*
 * Parameterless request for the default warehouse ID.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.ServerConfig
{
    [System.Serializable]
    public class GetDefaultWarehouseRequest : IReturn<GetDefaultWarehouseResponse>
    {
        public GetDefaultWarehouseRequest() { }
    }
}
