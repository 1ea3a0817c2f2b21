/*
 * Reply with no payload of its own. It forwards either a bool, or an exception plus an int code,
 * to ResponseModel.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class DeleteBalancesResponse : ResponseModel
    {
        public DeleteBalancesResponse(bool res) : base(res)
        {
        }

        public DeleteBalancesResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
