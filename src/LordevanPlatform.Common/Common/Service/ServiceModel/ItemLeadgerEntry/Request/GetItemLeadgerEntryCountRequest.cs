/*
 * ServiceStack request carrying an ItemLeadgerEntryFilter, stored as given. IReturn names
 * GetItemLeadgerEntryCountResponse, imported from the Response namespace, as the reply.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.ItemLeadgerEntry.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLeadgerEntry.Request
{
    [Serializable]
    public class GetItemLeadgerEntryCountRequest : IReturn<GetItemLeadgerEntryCountResponse>
    {
        public ItemLeadgerEntryFilter Filter { get; set; }

        public GetItemLeadgerEntryCountRequest(ItemLeadgerEntryFilter filter)
        {
            Filter = filter;
        }
    }
}
