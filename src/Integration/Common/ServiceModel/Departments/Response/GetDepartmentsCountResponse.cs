/*
 * Returns a department count, or an exception and an error code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Departments
{
    [Serializable]
    public class GetDepartmentsCountResponse : ResponseModel
    {
        public int Count { get; set; }
        /// <summary>
        /// A null count gives the base false and Count 0, while a count of 3 gives true and Count
        /// 3.
        /// </summary>
        public GetDepartmentsCountResponse(int? count) : base(count.HasValue)
        {
            Count = count.GetValueOrDefault();
        }
        public GetDepartmentsCountResponse(Exception ex, int code) : base(ex, code) { }
    }
}
