/*
 * Reply listing gift card models, or carrying an exception and code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetGiftCardsResponse : ResponseModel
    {
        public GiftCardsModel[] GiftCardsModels { get; set; }
        /// <summary>
        /// Any non-null array, even an empty one, gives the base true; null gives false with the
        /// property left null.
        /// </summary>
        public GetGiftCardsResponse(GiftCardsModel[] models) : base(models != null)
        {
            GiftCardsModels = models;
        }
        public GetGiftCardsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
