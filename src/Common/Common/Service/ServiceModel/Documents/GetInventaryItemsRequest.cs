/*
 * Request without any parameters. Its only content is the IReturn link to
 * GetInventaryItemsResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetInventaryItemsRequest : IReturn<GetInventaryItemsResponse>
{
}
