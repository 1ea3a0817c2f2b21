/*
 * Wraps a department filter for a count query, and its typed reply is GetDepartmentsCountResponse.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Departments
{
    [Serializable]
    public class GetDepartmentsCountRequest : IReturn<GetDepartmentsCountResponse>
    {
        public DepartmentFilter Filter { get; set; }
        /// <summary>
        /// The filter is stored as given, including null.
        /// </summary>
        public GetDepartmentsCountRequest(DepartmentFilter filter)
        {
            Filter = filter;
        }
    }
}
