/*
 * Returns the item value ledger entries matching a query, or an exception and a code when the
 * query failed.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemValueLeadgerEntry.Response;

[Serializable]
public class GetItemValueLeadgerEntryResponse : ResponseModel
{
    public ItemValueLeadgerEntryModel[] ItemValueLeadgerEntryModels { get; set; }
    /// <summary>
    /// An empty array still passes true to the base, and only a null array passes false.
    /// </summary>
    public GetItemValueLeadgerEntryResponse(ItemValueLeadgerEntryModel[] itemValueLeadgerEntryModels) : base(itemValueLeadgerEntryModels != null)
    {
        ItemValueLeadgerEntryModels = itemValueLeadgerEntryModels;
    }
    public GetItemValueLeadgerEntryResponse(Exception ex, int code) : base(ex, code) { }
}
