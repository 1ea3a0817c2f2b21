/*
 * Request carrying the item variants to delete, and a response holding only the outcome flag, or
 * an exception and a code on failure.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel
{
    [Serializable]
    public class DeleteItemVariantsRequest : IReturn<DeleteItemVariantsResponse>
    {
        public ItemVariantModel[] ItemVariantsModels { get; set; }

        public DeleteItemVariantsRequest(ItemVariantModel[] currModels) => ItemVariantsModels = currModels;
    }

    [Serializable]
    public class DeleteItemVariantsResponse : ResponseModel
    {
        public DeleteItemVariantsResponse(bool res) : base(res) { }

        public DeleteItemVariantsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
