/*
 * Delete request carrying an array of gift card models, stored as passed, answered by
 * DeleteGiftCardsResponse.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class DeleteGiftCardsRequest : IReturn<DeleteGiftCardsResponse>
    {
        public GiftCardsModel[] GiftCardsModels { get; set; }
        public DeleteGiftCardsRequest(GiftCardsModel[] giftCardsModels)
        {
            GiftCardsModels = giftCardsModels;
        }
    }
}
