/*
 * Reply with a scheduled execution count.
 */
namespace Common.Service.ServiceModel.ScheduledExecution
{
    [System.Serializable]
    public class GetScheduledExecutionsCountResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// Null becomes Count 0 with a false flag. A value of 12 gives Count 12 and true.
        /// </summary>
        public GetScheduledExecutionsCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetScheduledExecutionsCountResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
