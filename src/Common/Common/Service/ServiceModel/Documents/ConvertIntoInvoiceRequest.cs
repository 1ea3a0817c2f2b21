/*
 * Asks for every listed document id to be converted into documents of the destination type. The
 * array reference is stored as passed, so later changes by the caller show through.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class ConvertIntoInvoiceRequest : IReturn<ConvertIntoInvoiceResponse>
{
    public long[] DocumentIDs { get; set; }

    public Enum.DocumentType DocumentTypeDestination { get; set; }

    public ConvertIntoInvoiceRequest(long[] documentIDs, Enum.DocumentType documentTypeDestination)
    {
        DocumentIDs = documentIDs;
        DocumentTypeDestination = documentTypeDestination;
    }
}
