/*
 * Counts fidelity point ledger entries that match a PointFidelityLeadgerEntryFilter; the response
 * carries an int count or an exception and code.
 */
using System;
using Common.Service.ServiceHelper;

namespace Common.Service.ServiceModel.PointFidelityLeadgerEntry
{
    [System.Serializable]
    public class GetPointFidelityLeadgerEntryCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// Null count gives Count 0 and a false flag; a real count of 0 keeps the flag true, which
        /// is how callers tell "no entries" from "no result".
        /// </summary>
        public GetPointFidelityLeadgerEntryCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetPointFidelityLeadgerEntryCountResponse(System.Exception ex, int code) : base(ex, code) { }
    }

    [System.Serializable]
    public class GetPointFidelityLeadgerEntryCountRequest : ServiceStack.IReturn<GetPointFidelityLeadgerEntryCountResponse>
    {
        public GetPointFidelityLeadgerEntryCountRequest(Model.Filter.PointFidelityLeadgerEntryFilter filter)
        {
            Filter = filter;
        }

        /// <summary>
        /// Filtre de la requête.
        /// </summary>
        public Model.Filter.PointFidelityLeadgerEntryFilter Filter { get; set; }
    }
}
