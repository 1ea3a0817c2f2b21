/*
 * Wraps a department filter for a list query, and ServiceStack clients get back a
 * GetDepartmentsResponse.
 */
using Common.Model.Filter;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Departments
{
    [Serializable]
    public class GetDepartmentsRequest : IReturn<GetDepartmentsResponse>
    {
        public DepartmentFilter Filter { get; set; }
        public GetDepartmentsRequest(DepartmentFilter filter)
        {
            Filter = filter;
        }
    }
}
