/*
 * Wraps an item value ledger entry filter for a list query, which is answered by
 * GetItemValueLeadgerEntryResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.ItemValueLeadgerEntry.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemValueLeadgerEntry.Request;

[Serializable]
public class GetItemValueLeadgerEntryRequest : IReturn<GetItemValueLeadgerEntryResponse>
{
    public ItemValueLeadgerEntryFilter Filter { get; set; }

    /// <summary>
    /// The filter is stored as given, including null.
    /// </summary>
    public GetItemValueLeadgerEntryRequest(ItemValueLeadgerEntryFilter filter)
    {
        Filter = filter;
    }
}
