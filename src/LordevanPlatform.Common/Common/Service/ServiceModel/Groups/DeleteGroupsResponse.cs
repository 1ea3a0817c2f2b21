/*
 * Payload-free reply that forwards a bool, or an exception and an int code, to ResponseModel.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Groups
{
    [Serializable]
    public class DeleteGroupsResponse : ResponseModel
    {
        public DeleteGroupsResponse(bool res) : base(res)
        {
        }

        public DeleteGroupsResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
