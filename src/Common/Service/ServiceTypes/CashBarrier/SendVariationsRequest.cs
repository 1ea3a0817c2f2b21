/*
 * Request carrying the seven settings of a send-variations run, all set together by the one
 * constructor. They are flags for remote sending, sync and sending from Ho, a start and a step, an
 * update time, and an optional list id.
 */
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.CashBarrier
{
    [Serializable]
    public class SendVariationsRequest : IReturn<SendVariationsResponse>
    {
        public bool SendRemote { get; set; }
        /// <summary>
        /// Start and Step are stored exactly as given; nothing here checks their range or sign.
        /// </summary>
        public int Start { get; set; }
        public int Step { get; set; }
        public bool Sync { get; set; }
        public DateTime UpdateDatetime { get; set; }
        /// <summary>
        /// Nullable, so a request may carry no list id at all.
        /// </summary>
        public long? ListID { get; set; }
        public bool SendFromHo { get; set; }

        public SendVariationsRequest(bool sendRemote, int start, int step, bool sync, DateTime updateDatetime, long? listID, bool sendFromHo)
        {
            SendRemote = sendRemote;
            Start = start;
            Step = step;
            Sync = sync;
            UpdateDatetime = updateDatetime;
            ListID = listID;
            SendFromHo = sendFromHo;
        }
    }
}
