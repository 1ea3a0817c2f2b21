/*
 * ServiceStack request wrapping an ItemLeadgerEntryFilter. IReturn names
 * GetSummaryItemLegerEntryResponse as its reply, and the constructor stores the filter unchanged,
 * null included.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemLeadgerEntry
{
    [Serializable]
    public class GetSummaryItemLegerEntryRequest : IReturn<GetSummaryItemLegerEntryResponse>
    {
        public ItemLeadgerEntryFilter Filter { get; set; }

        public GetSummaryItemLegerEntryRequest(ItemLeadgerEntryFilter filter)
        {
            Filter = filter;
        }

    }
}
