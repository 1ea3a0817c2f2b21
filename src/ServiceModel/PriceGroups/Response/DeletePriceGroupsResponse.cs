/*
 * Reply to a price group deletion. It has no payload beyond what the base ResponseModel holds.
 */
namespace Common.Service.ServiceModel.PriceGroups.Response
{
    [System.Serializable]
    public class DeletePriceGroupsResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public DeletePriceGroupsResponse(bool res) : base(res) { }

        public DeletePriceGroupsResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
