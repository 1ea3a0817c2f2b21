/*
 * Gift card count reply mapping a nullable count to a base flag and an int.
 */
using Common.Service.ServiceHelper;
using System;
using System.Collections.Generic;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetGiftCardsCountResponse : ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// Example: 9 gives base(true) and Count 9, while null gives base(false) and Count 0.
        /// </summary>
        public GetGiftCardsCountResponse(Int32? count) : base(count.HasValue)
        {
            this.Count = count.GetValueOrDefault();
        }
        public GetGiftCardsCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
