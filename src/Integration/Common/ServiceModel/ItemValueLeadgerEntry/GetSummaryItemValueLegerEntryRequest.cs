/*
 * Wraps an item value ledger entry filter for a summary query, which is answered by
 * GetSummaryItemValueLegerEntryResponse.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemValueLeadgerEntry;

[Serializable]
public class GetSummaryItemValueLegerEntryRequest : IReturn<GetSummaryItemValueLegerEntryResponse>
{
    public ItemValueLeadgerEntryFilter Filter { get; set; }
    /// <summary>
    /// The filter is stored as given, including null.
    /// </summary>
    public GetSummaryItemValueLegerEntryRequest(ItemValueLeadgerEntryFilter filter)
    {
        Filter = filter;
    }
}
