/*
 * Returns an items category count, or an exception and an error code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemsCategories.Response
{
    [Serializable]
    public class GetItemsCategoriesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives the base false and Count 0, while a count of 7 gives true and Count
        /// 7.
        /// </summary>
        public GetItemsCategoriesCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }
        public GetItemsCategoriesCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
