/*
 * Reports the lot and expiration update as a boolean outcome, or as an exception with a code.
 */
using Common.Service.ServiceHelper;
using System;

namespace Common.Service.ServiceModel.ItemsLotsAndExpirations
{
    [Serializable]
    public class UpdateLotAndExpResponse : ResponseModel
    {
        public UpdateLotAndExpResponse(bool res) : base(res) { }
        public UpdateLotAndExpResponse(Exception ex, int code) : base(ex, code) { }
    }
}
