/*
 * Request carrying raw file bytes for a barcode import, answered with ImportBarcodesResponse.
 */
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    /// <summary>
    /// The Route maps both POST and PUT on this path to this request type.
    /// </summary>
    [ServiceStack.Route("/saleModel/ImportBarcodes", "POST,PUT", Summary = "ImportBarcodes", Notes = "ImportBarcodes")]
    public class ImportBarcodesRequest : ServiceStack.IReturn<Response.ImportBarcodesResponse>
    {
        public ImportBarcodesRequest(byte[] content)
        {
            ContentStream = content;
        }

        public byte[] ContentStream { get; set; }
    }
}
