/*
 * ServiceStack request holding one PriceImportModel, stored as given, whose declared reply is
 * ImportItemPriceResponse.
 */
using Common.Model;
using Common.Service.ServiceModel.Items.Response;
using ServiceStack;

namespace Common.Service.ServiceModel.Items.Request
{
    public class ImportItemPriceRequest : IReturn<ImportItemPriceResponse>
    {
        public PriceImportModel PriceImportModel { get; set; }

        public ImportItemPriceRequest(PriceImportModel priceImportModel)
        {
            PriceImportModel = priceImportModel;
        }
    }
}
