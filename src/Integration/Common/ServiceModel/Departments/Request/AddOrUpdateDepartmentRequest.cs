/*
 * Carries one department to add or update; IReturn ties the request to
 * AddOrUpdateDepartmentResponse for typed clients.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Departments
{
    [Serializable]
    public class AddOrUpdateDepartmentRequest : IReturn<AddOrUpdateDepartmentResponse>
    {
        public DepartmentModel DepartmentModel { get; set; }
        public AddOrUpdateDepartmentRequest(DepartmentModel departmentModel)
        {
            DepartmentModel = departmentModel;
        }
    }
}
