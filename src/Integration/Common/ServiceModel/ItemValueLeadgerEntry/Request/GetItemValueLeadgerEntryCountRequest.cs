/*
 * Wraps an item value ledger entry filter for a count query, and its typed reply is
 * GetItemValueLeadgerEntryCountResponse.
 */
using Common.Model.Filter;
using Common.Service.ServiceModel.ItemValueLeadgerEntry.Response;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.ItemValueLeadgerEntry.Request;

[Serializable]
public class GetItemValueLeadgerEntryCountRequest : IReturn<GetItemValueLeadgerEntryCountResponse>
{
    public ItemValueLeadgerEntryFilter Filter { get; set; }

    /// <summary>
    /// Stores the filter unchanged, and null is accepted.
    /// </summary>
    public GetItemValueLeadgerEntryCountRequest(ItemValueLeadgerEntryFilter filter) => Filter = filter;
}
