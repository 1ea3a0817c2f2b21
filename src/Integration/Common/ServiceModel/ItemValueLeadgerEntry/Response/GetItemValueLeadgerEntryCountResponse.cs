/*
 * Returns a count of item value ledger entries, or an exception and an error code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemValueLeadgerEntry.Response;

[Serializable]
public class GetItemValueLeadgerEntryCountResponse : ResponseModel
{
    public int Count { get; set; }

    /// <summary>
    /// A null count gives the base false and Count 0, while a count of 12 gives true and Count 12.
    /// </summary>
    public GetItemValueLeadgerEntryCountResponse(int? count) : base(count.HasValue)
    {
        Count = count.GetValueOrDefault();
    }
    public GetItemValueLeadgerEntryCountResponse(Exception ex, int code) : base(ex, code) { }
}
