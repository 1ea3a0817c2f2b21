/*
 * Request carrying file bytes for an item price import, together with two ids named PriceId and
 * SupId; the reply is ImportItemPriceResponse.
 */
using Common.Service.ServiceHelper;
using ServiceStack;

namespace Common.Service.ServiceModel.Items
{
    /// <summary>
    /// Both POST and PUT on this path bind to this request type.
    /// </summary>
    [ServiceStack.Route("/saleModel/ImportItemPrice", "POST,PUT", Summary = "ImportItemPrice", Notes = "ImportItemPrice")]
    public class ImportItemPriceRequest : ServiceStack.IReturn<Response.ImportItemPriceResponse>
    {
        public ImportItemPriceRequest(byte[] content, long priceId, long supId)
        {
            ContentStream = content;
            PriceId = priceId;
            SupId = supId;
        }

        public byte[] ContentStream { get; set; }

        public long PriceId { get; set; }

        public long SupId { get; set; }
    }
}
