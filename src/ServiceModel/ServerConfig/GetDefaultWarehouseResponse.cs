/*
 * Reply with the default warehouse ID.
 */
namespace Common.Service.ServiceModel.ServerConfig
{
    [System.Serializable]
    public class GetDefaultWarehouseResponse : Common.Service.ServiceHelper.ResponseModel
    {
        public long? WarehouseID { get; set; }

        /// <summary>
        /// True goes to the base even when the ID is null, so the flag cannot tell a null ID from a
        /// set one.
        /// </summary>
        public GetDefaultWarehouseResponse(long? warehouseID) : base(true)
        {
            WarehouseID = warehouseID;
        }

        public GetDefaultWarehouseResponse(System.Exception ex, int code) : base(ex, code) { }
    }
}
