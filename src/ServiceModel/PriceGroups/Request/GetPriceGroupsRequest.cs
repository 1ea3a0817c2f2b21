/*
 * Request for the price groups that match a PriceGroupsFilter, answered with an array in
 * GetPriceGroupsResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.PriceGroups.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.PriceGroups.Request
{
    public class GetPriceGroupsRequest : IReturn<GetPriceGroupsResponse>
    {
        public PriceGroupsFilter Filter { get; set; }

        public GetPriceGroupsRequest(PriceGroupsFilter priceGroupsFilter)
        {
            Filter = priceGroupsFilter;
        }
    }
}
