/*
 * ServiceStack request that identifies one item by a long id and returns GetItemInfoResponse.
 */
using Common.Service.ServiceModel.Items.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Items.Request
{
    public class GetItemInfoRequest : IReturn<GetItemInfoResponse>
    {
        public long ItemId { get; set; }

        public GetItemInfoRequest(long itemId)
        {
            ItemId = itemId;
        }
    }
}
