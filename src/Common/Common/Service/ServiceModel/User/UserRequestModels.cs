/*
 * Declares the user messages, with responses in User.Response and requests in User.Request; each
 * request names its response through IReturn<T>. Add or update carries one UserModel, delete
 * carries an array of them, and list and count both take a UsersFilter. Each response passes
 * ResponseModel either a bool derived from its result or an exception with an int code.
 */
using System;
using Common.Model;
using Common.Model.Filter;
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.User.Response
{
    [Serializable]
    public class AddOrUpdateUserResponse : ResponseModel
    {
        public UserModel UserModel { get; set; }
        /// <summary>
        /// The flag is true only when a user model is returned, and the model is kept as given.
        /// </summary>
        public AddOrUpdateUserResponse(UserModel userModel) : base(userModel != null)
        {
            UserModel = userModel;
        }

        public AddOrUpdateUserResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class DeleteUsersResponse : ResponseModel
    {
        public DeleteUsersResponse(bool res) : base(res)
        {
        }

        public DeleteUsersResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetUsersCountResponse : ResponseModel
    {
        public int Count { get; set; }

        /// <summary>
        /// A null count sets a false flag and Count 0, while 7 sets a true flag and Count 7.
        /// </summary>
        public GetUsersCountResponse(int? count) : base(count != null)
        {
            Count = count ?? 0;
        }

        public GetUsersCountResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    [Serializable]
    public class GetUsersResponse : ResponseModel
    {
        public UserModel[] UserModels { get; set; }

        /// <summary>
        /// An empty array counts as a result and gives true; only null gives false.
        /// </summary>
        public GetUsersResponse(UserModel[] userModels) : base(userModels != null)
        {
            UserModels = userModels;
        }

        public GetUsersResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }

    
}

namespace Common.Service.ServiceModel.User.Request
{
    public class AddOrUpdateUserRequest : IReturn<Response.AddOrUpdateUserResponse>
    {
        public UserModel UserModel { get; set; }

        public AddOrUpdateUserRequest(UserModel userModel)
        {
            UserModel = userModel;
        }
    }

    public class DeleteUsersRequest : IReturn<Response.DeleteUsersResponse>
    {
        /// <summary>
        /// Deletion is sent whole UserModel objects, not just their IDs.
        /// </summary>
        public UserModel[] UserModels { get; set; }

        public DeleteUsersRequest(UserModel[] userModels)
        {
            UserModels = userModels;
        }
    }
    
    [Serializable]
    public class GetUsersCountRequest : IReturn<Response.GetUsersCountResponse>
    {
        public UsersFilter Filter { get; set; }

        public GetUsersCountRequest(UsersFilter filter)
        {
            Filter = filter;
        }
    }

    public class GetUsersRequest : IReturn<Response.GetUsersResponse>
    {
        public UsersFilter Filter { get; set; }

        public GetUsersRequest(UsersFilter usersFilter)
        {
            Filter = usersFilter;
        }
    }
}
