/*
 * Department list and count queries sent as filter requests through the encrypted client. Both
 * unwrap one property of the reply. On any exception they log it and fall back to null or 0, so
 * callers cannot tell a failed count from an empty result.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceModel.Departments;

namespace Client.Services
{
    public partial class Service
    {
        public DepartmentModel[] GetDepartments(DepartmentFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetDepartmentsRequest(filter));

                return serviceResponse.DepartmentModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public int GetDepartmentsCount(DepartmentFilter filter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetDepartmentsCountRequest(filter));

                return serviceResponse.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }
    }
}
