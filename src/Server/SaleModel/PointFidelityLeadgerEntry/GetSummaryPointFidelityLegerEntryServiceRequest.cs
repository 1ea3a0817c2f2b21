/*
 * Request for aggregated totals over the fidelity point ledger entries selected by a
 * PointFidelityLeadgerEntryFilter.
 */
namespace Common.Service.ServiceModel.PointFidelityLeadgerEntry
{
    [System.Serializable]
    public class GetSummaryPointFidelityLegerEntryRequest : ServiceStack.IReturn<GetSummaryPointFidelityLegerEntryResponse>
    {
        public GetSummaryPointFidelityLegerEntryRequest(Model.Filter.PointFidelityLeadgerEntryFilter filter)
        {
            Filter = filter;
        }

        public Model.Filter.PointFidelityLeadgerEntryFilter Filter { get; set; }
    }
}
