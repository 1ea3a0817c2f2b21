/*
 * Reply to a gift card add-or-update, holding the resulting model or an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class AddOrUpdateGiftCardResponse : ResponseModel
    {
        public GiftCardsModel GiftCardsModel { get; set; }

        /// <summary>
        /// The base gets true only when a model is supplied; null gives false and leaves
        /// GiftCardsModel null.
        /// </summary>
        public AddOrUpdateGiftCardResponse(GiftCardsModel giftCardsModel) : base(giftCardsModel != null)
        {
            this.GiftCardsModel = giftCardsModel;
        }

        public AddOrUpdateGiftCardResponse(Exception ex, int code) : base(ex, code) { }
    }
}
