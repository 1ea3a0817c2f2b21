/*
 * Fetch-by-ID contract for one item variant; the response reports success only when a model came
 * back, so a missing record gives a failed response.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel
{
    [Serializable]
    public class GetItemVariantRequest : IReturn<GetItemVariantResponse>
    {
        public long ID { get; set; }

        public GetItemVariantRequest(long id) => ID = id;
    }

    [Serializable]
    public class GetItemVariantResponse : ResponseModel
    {
        public ItemVariantModel ItemVariantModel { get; set; }

        public GetItemVariantResponse(ItemVariantModel currModel) : base(currModel != null) => ItemVariantModel = currModel;

        public GetItemVariantResponse(Exception ex, int code) : base(ex, code) { }
    }
}
