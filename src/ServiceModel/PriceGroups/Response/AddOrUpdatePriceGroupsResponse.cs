/*
 * Reply to a price group add or update, holding the resulting model.
 */
using Common.Model;

namespace Common.Service.ServiceModel.PriceGroups.Response
{
    [System.Serializable]
    public class AddOrUpdatePriceGroupsResponse : ServiceHelper.ResponseModel
    {
        public PriceGroupsModel PriceGroupsModel { get; set; }

        /// <summary>
        /// A null model sends false to the base. The exception constructor leaves PriceGroupsModel
        /// null.
        /// </summary>
        public AddOrUpdatePriceGroupsResponse(PriceGroupsModel priceGroupsModel) : base(priceGroupsModel != null)
        {
            PriceGroupsModel = priceGroupsModel;
        }

        public AddOrUpdatePriceGroupsResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
