/*
 * Request for how many price groups match a PriceGroupsFilter. The reply type is named through the
 * Response namespace.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.PriceGroups.Request
{
    [System.Serializable]
    public class GetPriceGroupsCountRequest : IReturn<Response.GetPriceGroupsCountResponse>
    {
        public PriceGroupsFilter Filter { get; set; }

        public GetPriceGroupsCountRequest(PriceGroupsFilter filter)
        {
            Filter = filter; 
        }
    }
}
