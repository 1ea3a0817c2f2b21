/*
 * Returns the departments found by a query, or an exception and a code.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Departments
{
    [Serializable]
    public class GetDepartmentsResponse : ResponseModel
    {
        public DepartmentModel[] DepartmentModels { get; set; }
        /// <summary>
        /// An empty array still passes true to the base, and only a null array passes false.
        /// </summary>
        public GetDepartmentsResponse(DepartmentModel[] departmentModels) : base(departmentModels != null)
        {
            DepartmentModels = departmentModels;
        }
        public GetDepartmentsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
