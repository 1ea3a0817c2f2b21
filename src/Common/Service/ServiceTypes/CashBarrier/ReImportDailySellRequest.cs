/*
 * Request carrying one DateTime for the daily-sell re-import, answered by
 * ReImportDailySellResponse.
 */
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class ReImportDailySellRequest : IReturn<ReImportDailySellResponse>
    {
        public DateTime Date { get; set; }

        public ReImportDailySellRequest(DateTime date)
        {
            Date = date;
        }
    }
}
