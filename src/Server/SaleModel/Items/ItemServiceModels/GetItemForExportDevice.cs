/*
 * Produces an item export for a device type: the request names the DeviceImportType, and the
 * response carries the exported bytes or an exception and code.
 */
using Common.Enum;
using Common.Service.ServiceHelper;
using System;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    public class GetItemForExportDeviceRequest : ServiceStack.IReturn<GetItemForExportDeviceResponse>
    {
        public GetItemForExportDeviceRequest(DeviceImportType deviceImportType)
        {
            DeviceImportType = deviceImportType;
        }

        public Enum.DeviceImportType DeviceImportType { get; set; }
    }

    [System.Serializable]
    public class GetItemForExportDeviceResponse : ResponseModel
    {
        public byte[] Contents { get; set; }

        /// <summary>
        /// Empty contents (zero bytes) still give a true flag; only a null array gives false.
        /// </summary>
        public GetItemForExportDeviceResponse(byte[] contents) : base(contents != null)
        {
            Contents = contents;
        }

        public GetItemForExportDeviceResponse(System.Exception ex, int code) : base(ex, code)
        {
        }
    }
}
