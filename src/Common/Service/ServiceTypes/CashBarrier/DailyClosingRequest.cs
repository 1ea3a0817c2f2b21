/*
 * Request with no fields for the daily closing, answered by DailyClosingResponse.
 */
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class DailyClosingRequest : IReturn<DailyClosingResponse>
    {
    }
}
