/*
 * Returns a numeration count, or an exception and an error code.
 */
using Common.Service.ServiceHelper;
using System;
using System.Collections.Generic;

namespace Common.Service.ServiceModel.Numerations.Response
{
    [Serializable]
    public class GetNumerationsCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count gives the base false and Count 0, while a count of 4 gives true and Count
        /// 4.
        /// </summary>
        public GetNumerationsCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }
        public GetNumerationsCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
