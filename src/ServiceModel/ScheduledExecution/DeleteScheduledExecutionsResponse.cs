/*
 * Reply to a scheduled execution deletion. It has no payload and keeps its outcome in the base
 * ResponseModel.
 */
using Common.Model;

namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class DeleteScheduledExecutionsResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public DeleteScheduledExecutionsResponse(bool res) : base(res) { }

        public DeleteScheduledExecutionsResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
