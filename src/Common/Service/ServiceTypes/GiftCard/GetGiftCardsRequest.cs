/*
 * Request for the gift cards matching a GiftCardsFilter, the same filter type the count request
 * takes, answered by GetGiftCardsResponse.
 */
using Common.Interface.Filter;
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.GiftCard
{
    [Serializable]
    public class GetGiftCardsRequest : IReturn<GetGiftCardsResponse>
    {
        public GiftCardsFilter Filter { get; set; }
        public GetGiftCardsRequest(GiftCardsFilter filter)
        {
            this.Filter = filter;
        }
    }
}
