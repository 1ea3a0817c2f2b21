/*
 * ServiceStack request carrying one SupplierReferenceModel, stored as given, whose IReturn reply
 * type is ImportSuppRefResponse.
 */
using Common.Model;
using Common.Service.ServiceModel.Items.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Items.Request
{
    public class ImportSuppRefRequest : IReturn<ImportSuppRefResponse>
    {
        public SupplierReferenceModel SupplierReferenceModel { get; set; }

        public ImportSuppRefRequest(SupplierReferenceModel supplierReferenceModel)
        {
            SupplierReferenceModel = supplierReferenceModel;
        }
    }
}
