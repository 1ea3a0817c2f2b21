/*
 * Reply carrying one gift card model for a card-code lookup, or an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetGiftCardForCashResponse : ResponseModel
    {
        public GiftCardsModel GiftCardsModel { get; set; }
        /// <summary>
        /// The base gets true only for a non-null model; null gives false with GiftCardsModel left
        /// null.
        /// </summary>
        public GetGiftCardForCashResponse(GiftCardsModel model) : base(model != null)
        {
            this.GiftCardsModel = model;
        }
        public GetGiftCardForCashResponse(Exception ex, int code) : base(ex, code) { }
    }
}
