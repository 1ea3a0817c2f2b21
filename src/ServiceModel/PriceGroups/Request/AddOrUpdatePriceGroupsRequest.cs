/*
 * Request that carries one price group model to add or update. Its reply type comes from the
 * PriceGroups Response namespace.
 */
using Common.Model;
using Common.Service.ServiceModel.PriceGroups.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.PriceGroups.Request
{
    public class AddOrUpdatePriceGroupsRequest : IReturn<AddOrUpdatePriceGroupsResponse>
    {
        public PriceGroupsModel PriceGroupsModel { get; set; }

        public AddOrUpdatePriceGroupsRequest(PriceGroupsModel priceGroupsModel)
        {
            PriceGroupsModel = priceGroupsModel;
        }
    }
}
