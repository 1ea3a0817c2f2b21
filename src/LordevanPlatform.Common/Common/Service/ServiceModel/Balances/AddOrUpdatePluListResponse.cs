/*
 * Reply to AddOrUpdatePluListRequest. One constructor forwards a bool to ResponseModel, and the
 * other forwards an exception with an int code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class AddOrUpdatePluListResponse : ResponseModel
    {
        public AddOrUpdatePluListResponse(bool res) : base(res)
        {
        }

        public AddOrUpdatePluListResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
