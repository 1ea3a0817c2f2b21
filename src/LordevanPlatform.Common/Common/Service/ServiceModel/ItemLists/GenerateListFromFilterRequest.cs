/*
 * ServiceStack request that bundles a ViewItemFilter with a list name, an optional price group id
 * and a user string. All four are stored as given, and the reply is
 * GenerateListFromFilterResponse.
 */
using Common.Model.Filter;
using ServiceStack;

namespace Common.Service.ServiceModel.ItemLists
{
    public class GenerateListFromFilterRequest : IReturn<GenerateListFromFilterResponse>
    {
        public ViewItemFilter Filter { get; set; }
        public string Name { get; set; }
        public long? PriceGroupID { get; set; }
        public string User { get; set; }

        public GenerateListFromFilterRequest(ViewItemFilter filter, string name,long? priceGroupID, string user)
        {
            Filter = filter;
            Name = name;
            PriceGroupID = priceGroupID;
            User = user;
        }
    }
}
