/*
 * Reply that lists price groups.
 */
using Common.Model;

namespace Common.Service.ServiceModel.PriceGroups.Response
{
    [System.Serializable]
    public class GetPriceGroupsResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public PriceGroupsModel[] PriceGroupsModels { get; set; }
        /// <summary>
        /// Only a null array makes the base flag false. An empty array is a valid result with no
        /// groups.
        /// </summary>
        public GetPriceGroupsResponse(PriceGroupsModel[] priceGroupsModels) : base(priceGroupsModels != null)
        {
            PriceGroupsModels = priceGroupsModels;
        }

        public GetPriceGroupsResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
