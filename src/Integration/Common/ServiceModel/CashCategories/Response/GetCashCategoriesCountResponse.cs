/*
 * Returns a cash category count, or an exception and an error code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.CashCategories
{
    [Serializable]
    public class GetCashCategoriesCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives the base false and Count 0, while a count of 5 gives true and Count
        /// 5.
        /// </summary>
        public GetCashCategoriesCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }

        public GetCashCategoriesCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
