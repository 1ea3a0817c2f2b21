/*
 * ServiceStack request carrying one BarcodeImportModel, stored as given, that declares
 * ImportBarcodesResponse as its reply through IReturn.
 */
using Common.Model;
using Common.Service.ServiceModel.Items.Response;
using ServiceStack;

namespace  Common.Service.ServiceModel.Items.Request
{ 
    public class ImportBarcodesRequest : IReturn<ImportBarcodesResponse>
    {
        public BarcodeImportModel BarcodeImportModel { get; set; }

        public ImportBarcodesRequest(BarcodeImportModel barcodeImportModel)
        {
            this.BarcodeImportModel = barcodeImportModel;
        }
    }
}
