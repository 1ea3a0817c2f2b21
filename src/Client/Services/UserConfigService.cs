/*
 * Adds user management calls to the partial Service class. Listing and counting take the same
 * UsersFilter, while add-or-update and delete each send one request. Every call posts through the
 * encrypted client. When anything throws, the call logs the error and returns null, 0 or false
 * instead.
 */
using System;
using Common.Helper;
using Common.Model;
using Common.Service.ServiceModel.User.Request;
using Common.Service.ServiceModel.User.Response;
using Common.Model.Filter;

namespace Client.Services
{
    public partial class Service
    {
        public UserModel[] GetUsers(UsersFilter usersFilter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetUsersRequest(usersFilter));

                return serviceResponse.UserModels;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public int GetUsersCount(UsersFilter usersFilter)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new GetUsersCountRequest(usersFilter));

                return serviceResponse.Count;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }

        /// <summary>
        /// The user returned is the one in the server response; null stands for a logged exception.
        /// </summary>
        public UserModel AddOrUpdate(UserModel userModel)
        {
            try
            {
                var serviceResponse = _service.EncryptedClient.Post(new AddOrUpdateUserRequest(userModel));

                return serviceResponse.UserModel;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return null;
            }
        }

        public bool DeleteUsers(UserModel[] userModels)
        {
            try
            {
                // The request type is written fully qualified, naming the one in the User.Request
                // namespace.
                var serviceResponse = _service.EncryptedClient.Post(new Common.Service.ServiceModel.User.Request.DeleteUsersRequest(userModels));

                return serviceResponse.Result;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return false;
            }
        }
    }
}
