/*
 * Request carrying one gift card model plus an UpdateAll flag, both set by the constructor,
 * answered by AddOrUpdateGiftCardResponse.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class AddOrUpdateGiftCardRequest : IReturn<AddOrUpdateGiftCardResponse>
    {
        public GiftCardsModel GiftCardsModel { get; set; }
        public bool UpdateAll { get; set; }
        public AddOrUpdateGiftCardRequest(GiftCardsModel giftCardsModel, bool updateAll)
        {
            this.GiftCardsModel = giftCardsModel;
            UpdateAll = updateAll;
        }
    }
}
