/*
 * Reply to a sell promo deletion. It has no payload beyond the base ResponseModel.
 */
using Common.Model;

namespace Common.Service.ServiceModel.SellPromo.Response
{
    [System.Serializable]
    public class DeleteSellPromosResponse : ServiceHelper.ResponseModel
    {
        public DeleteSellPromosResponse(bool res) : base(res) { }

        public DeleteSellPromosResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
