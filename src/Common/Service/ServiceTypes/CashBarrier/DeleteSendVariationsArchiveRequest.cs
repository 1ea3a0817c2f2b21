/*
 * Request carrying a single DateTime to the delete-send-variations-archive operation, answered by
 * DeleteSendVariationsArchiveResponse.
 */
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class DeleteSendVariationsArchiveRequest : IReturn<DeleteSendVariationsArchiveResponse>
    {
        public DateTime UpdateDateTime { get; set; }
        public DeleteSendVariationsArchiveRequest(DateTime updateDateTime)
        {
            UpdateDateTime = updateDateTime;
        }
    }
}
