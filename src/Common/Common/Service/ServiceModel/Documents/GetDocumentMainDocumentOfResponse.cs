/*
 * Carries the document that was found. The base receives true only when the model is non-null, so
 * a document that is not found reports failure with no exception.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDocumentMainDocumentOfResponse : Service.ServiceHelper.ResponseModel
{
    public Model.DocumentsModel DocumentsModel { get; set; }

    public GetDocumentMainDocumentOfResponse(Model.DocumentsModel documentsModel) : base(documentsModel != null)
    {
        DocumentsModel = documentsModel;
    }

    public GetDocumentMainDocumentOfResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
