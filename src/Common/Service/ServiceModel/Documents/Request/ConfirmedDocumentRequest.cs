/*
 * Carries a document model to confirm, typed to the ConfirmedDocumentResponse in the Response
 * namespace.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents.Request;

[Serializable]
public class ConfirmedDocumentRequest : IReturn<Response.ConfirmedDocumentResponse>
{
    public Model.DocumentsModel DocumentsModel { get; set; }

    public ConfirmedDocumentRequest(Model.DocumentsModel documentsModel)
    {
        DocumentsModel = documentsModel;
    }
}
