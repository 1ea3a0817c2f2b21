/*
 * Carries an array of departments to delete. Through IReturn, a typed client receives a
 * DeleteDepartmentsResponse.
 */
using Common.Model;
using ServiceStack;
using System;

namespace Common.Service.ServiceModel.Departments
{
    [Serializable]
    public class DeleteDepartmentsRequest : IReturn<DeleteDepartmentsResponse>
    {
        public DepartmentModel[] DepartmentModels { get; set; }
        public DeleteDepartmentsRequest(DepartmentModel[] departmentModels)
        {
            DepartmentModels = departmentModels;
        }
    }
}
