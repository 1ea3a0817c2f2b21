/*
 * Request carrying one item variant to save, and a response that reports success only when a saved
 * model comes back; the other constructor wraps an exception and a code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel
{
    [Serializable]
    public class AddOrUpdateItemVariantRequest : IReturn<AddOrUpdateItemVariantResponse>
    {
        public ItemVariantModel ItemVariantModel { get; set; }

        public AddOrUpdateItemVariantRequest(ItemVariantModel model) => ItemVariantModel = model;
    }

    [Serializable]
    public class AddOrUpdateItemVariantResponse : ResponseModel
    {
        public ItemVariantModel ItemVariantModel { get; set; }

        public AddOrUpdateItemVariantResponse(ItemVariantModel currModel) : base(currModel != null) => ItemVariantModel = currModel;

        public AddOrUpdateItemVariantResponse(Exception ex, int code) : base(ex, code) { }
    }
}
