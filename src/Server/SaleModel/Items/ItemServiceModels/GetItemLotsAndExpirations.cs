/*
 * Two query pairs share one ItemLotsAndExpirationsFilter: one returns the matching
 * ItemLotsAndExpirationModel array, the other only how many rows match. A caller can send the
 * count request and then the list request with the same filter, for example to size a page. Each
 * response forwards either a result-based flag or an exception and code to ResponseModel.
 */
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using System;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    public class GetItemLotsAndExpirationsCountRequest : ServiceStack.IReturn<GetItemLotsAndExpirationsCountResponse>
    {
        public GetItemLotsAndExpirationsCountRequest(ItemLotsAndExpirationsFilter filter)
        {
            Filter = filter;
        }

        public ItemLotsAndExpirationsFilter Filter { get; set; }
    }

    [System.Serializable]
    public class GetItemLotsAndExpirationsCountResponse : ResponseModel
    {
        /// <summary>
        /// Nombre d'articles résultant des critères de filtre.
        /// </summary>
        public int Count { get; set; }

        /// <summary>
        /// Null count maps to Count 0 and a false flag; a real count of 0 keeps the flag true.
        /// </summary>
        public GetItemLotsAndExpirationsCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetItemLotsAndExpirationsCountResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }

    public class GetItemLotsAndExpirationsRequest : ServiceStack.IReturn<GetItemLotsAndExpirationsResponse>
    {
        public GetItemLotsAndExpirationsRequest(ItemLotsAndExpirationsFilter filter)
        {
            Filter = filter;
        }

        public ItemLotsAndExpirationsFilter Filter { get; set; }
    }

    [System.Serializable]
    public class GetItemLotsAndExpirationsResponse : ResponseModel
    {
        public ItemLotsAndExpirationModel[] LotsAndExpirationModels { get; set; }

        /// <summary>
        /// The flag depends only on the array being non-null, so an empty array is a valid,
        /// successful result.
        /// </summary>
        public GetItemLotsAndExpirationsResponse(ItemLotsAndExpirationModel[] lotsAndExpirationModels) : base(lotsAndExpirationModels != null)
        {
            LotsAndExpirationModels = lotsAndExpirationModels;
        }

        public GetItemLotsAndExpirationsResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
