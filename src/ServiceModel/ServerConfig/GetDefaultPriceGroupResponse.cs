/*
 * Reply with the default price group ID.
 */
namespace Common.Service.ServiceModel.ServerConfig
{
    [System.Serializable]
    public class GetDefaultPriceGroupResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public long? PriceGroupID { get; set; }

        /// <summary>
        /// The base always gets true, so the flag does not report a null ID as a failure.
        /// </summary>
        public GetDefaultPriceGroupResponse(long? priceGroupID) : base(true)
        {
            PriceGroupID = priceGroupID;
        }

        public GetDefaultPriceGroupResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
