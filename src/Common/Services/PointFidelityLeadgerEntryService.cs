/*
 * Queries fidelity point ledger entries by filter, returning the raw response, a count or a
 * summary, each from a single Post through the encrypted client. Every exception is logged and
 * swallowed, and a fallback of null or 0 is returned instead.
 */
using Common.Helper;
using Common.Model.Filter;
using Common.Service.ServiceModel.PointFidelityLeadgerEntry;
using ServiceStack;
using System;

namespace Client.Services
{
    public partial class Service
    {
        public GetPointFidelityLeadgerEntryResponse GetPointFidelityLeadgerEntry(PointFidelityLeadgerEntryFilter filter)
    {
        try
        {
            // The whole response comes back unwrapped, so the caller reads the entries from it and
            // must handle null when the call failed.
            return _service.EncryptedClient.Post(new GetPointFidelityLeadgerEntryRequest(filter));
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }

    public int GetPointFidelityLeadgerEntryCount(PointFidelityLeadgerEntryFilter filter)
    {
        try
        {
            return _service.EncryptedClient.Post(new GetPointFidelityLeadgerEntryCountRequest(filter)).Count;
        }
        catch (Exception e)
        {
            Logger.Error(e);
            // A failed call reads as zero entries, the same as a filter that matches nothing.
            return 0;
        }
    }

    public GetSummaryPointFidelityLegerEntryResponse GetSummaryPointFidelityLegerEntry(PointFidelityLeadgerEntryFilter filter)

    {
        try
        {
            return _service.EncryptedClient.Post(new GetSummaryPointFidelityLegerEntryRequest(filter));
        }
        catch (Exception e)
        {
            Logger.Error(e);
            return null;
        }
    }
}
}
