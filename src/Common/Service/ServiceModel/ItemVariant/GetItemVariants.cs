/*
 * Request and response pairs for listing item variants and for counting them with the same
 * ItemVariantFilter. A null array counts as failure, but an empty array is still success.
 */
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel
{
    [Serializable]
    public class GetItemVariantsRequest : IReturn<GetItemVariantsResponse>
    {
        public ItemVariantFilter Filter { get; set; }

        public GetItemVariantsRequest(ItemVariantFilter filter) => Filter = filter;
    }

    [Serializable]
    public class GetItemVariantsResponse : ResponseModel
    {
        public ItemVariantModel[] ItemVariantModels { get; set; }

        public GetItemVariantsResponse(ItemVariantModel[] currModels) : base(currModels != null) => ItemVariantModels = currModels;

        public GetItemVariantsResponse(Exception ex, int code) : base(ex, code) { }
    }

    [Serializable]
    public class GetItemVariantCountRequest : IReturn<GetItemVariantCountResponse>
    {
        public ItemVariantFilter Filter { get; set; }

        public GetItemVariantCountRequest(ItemVariantFilter filter) => Filter = filter;
    }

    [Serializable]
    public class GetItemVariantCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count sets the flag false and leaves Count at 0, so callers must check the flag
        /// to tell zero matches from no answer.
        /// </summary>
        public GetItemVariantCountResponse(int? count) : base(count != null) => Count = count ?? 0;

        public GetItemVariantCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
