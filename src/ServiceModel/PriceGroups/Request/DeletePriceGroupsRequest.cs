/*
 * Request that holds the price group models to delete in one call. It is answered by
 * DeletePriceGroupsResponse, which has only a flag.
 */
using Common.Model;
using Common.Service.ServiceModel.PriceGroups.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.PriceGroups.Request
{
    public class DeletePriceGroupsRequest : IReturn<DeletePriceGroupsResponse>
    {
        public PriceGroupsModel[] PriceGroupsModels { get; set; }

        public DeletePriceGroupsRequest(PriceGroupsModel[] priceGroupsModels)
        {
            PriceGroupsModels = priceGroupsModels;
        }
    }
}
