/*
 * Request for a list of items, carrying only the ItemsFilter; the result comes back as
 * GetItemsResponse.
 */
using Common.Service.ServiceHelper;

using ServiceStack;

using Filter = Common.Model.Filter;


namespace Common.Service.ServiceModel.Items
{
    [System.Serializable]
    public class GetItemsRequest : ServiceStack.IReturn<Response.GetItemsResponse>
    {
        public GetItemsRequest(Filter.ItemsFilter itemsFilter)
        {
            ItemsFilter = itemsFilter;
        }

        public Filter.ItemsFilter ItemsFilter { get; set; }
    }
}
