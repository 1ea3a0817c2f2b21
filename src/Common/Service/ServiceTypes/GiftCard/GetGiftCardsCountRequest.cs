/*
 * Request for the number of gift cards matching a GiftCardsFilter, answered by
 * GetGiftCardsCountResponse with a flag and an int.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetGiftCardsCountRequest : IReturn<GetGiftCardsCountResponse>
    {
        public GiftCardsFilter Filter { get; set; }
        public GetGiftCardsCountRequest(GiftCardsFilter filter)
        {
            this.Filter = filter;
        }
    }
}
