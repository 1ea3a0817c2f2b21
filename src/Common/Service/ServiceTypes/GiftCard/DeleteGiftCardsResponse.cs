/*
 * Gift card delete reply with no payload; only the outcome or the exception and code reach the
 * base.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class DeleteGiftCardsResponse : ResponseModel
    {
        public DeleteGiftCardsResponse(bool res) : base(res) { }
        public DeleteGiftCardsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
