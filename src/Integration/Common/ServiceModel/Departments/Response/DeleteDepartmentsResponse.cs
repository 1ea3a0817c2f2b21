/*
 * Reports a department deletion as a boolean outcome, or as an exception with a code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Departments
{
    [Serializable]
    public class DeleteDepartmentsResponse : ResponseModel
    {
        public DeleteDepartmentsResponse(bool res) : base(res) { }
        public DeleteDepartmentsResponse(Exception ex, int code) : base(ex, code) { }
    }
}
