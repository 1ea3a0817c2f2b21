/*
 * Reply for a single gift card lookup; the property here is GiftCardModel, singular, unlike the
 * GiftCardsModel used elsewhere.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetGiftCardResponse : ResponseModel
    {
        public GiftCardsModel GiftCardModel { get; set; }

        /// <summary>
        /// Despite the parameter name, this takes one model; the base gets true only when it is
        /// non-null.
        /// </summary>
        public GetGiftCardResponse(GiftCardsModel models) : base(models != null)
        {
            this.GiftCardModel = models;
        }

        public GetGiftCardResponse(Exception ex, int code) : base(ex, code) { }
    }
}
