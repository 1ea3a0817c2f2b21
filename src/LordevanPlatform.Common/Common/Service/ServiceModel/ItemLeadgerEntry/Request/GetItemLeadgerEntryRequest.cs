/*
 * ServiceStack request wrapping an ItemLeadgerEntryFilter, stored as given. Its IReturn reply
 * type, GetItemLeadgerEntryResponse, lives in the sibling Response namespace.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.ItemLeadgerEntry.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLeadgerEntry.Request
{
    [Serializable]
    public class GetItemLeadgerEntryRequest : IReturn<GetItemLeadgerEntryResponse>
    {
        public ItemLeadgerEntryFilter Filter { get; set; }

        public GetItemLeadgerEntryRequest(ItemLeadgerEntryFilter filter)
        {
            Filter = filter;
        }
    }
}
