/*
 * Reply with a PluModel array. The base is told whether the array is non-null, and the exception
 * constructor leaves PluList null.
 */
using Common.Model;
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.Balances
{
    [Serializable]
    public class GetPluListResponse : ResponseModel
    {
        public PluModel[] PluList { get; set; }

        public GetPluListResponse(PluModel[] pluList) : base(pluList != null)
        {
            PluList = pluList;
        }

        public GetPluListResponse(Exception ex, int code) : base(ex, code)
        {
        }
    }
}
