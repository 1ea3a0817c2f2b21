/*
 * Returns one saved department, or an exception and a code when the operation failed.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Departments
{
    [Serializable]
    public class AddOrUpdateDepartmentResponse : ResponseModel
    {
        public DepartmentModel DepartmentModel { get; set; }
        /// <summary>
        /// The base receives true only when a model is present, so a null result is reported as
        /// false.
        /// </summary>
        public AddOrUpdateDepartmentResponse(DepartmentModel departmentModel) : base(departmentModel != null)
        {
            DepartmentModel = departmentModel;
        }
        public AddOrUpdateDepartmentResponse(Exception ex, int code) : base(ex, code) { }
    }
}
