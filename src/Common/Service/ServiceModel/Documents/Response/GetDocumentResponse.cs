/*
 * Reply carrying a single document; a null model gives Result false, as does the exception
 * constructor.
 */
namespace Common.Service.ServiceModel.Documents.Response;

[Serializable]
public class GetDocumentResponse : Service.ServiceHelper.ResponseModel
{
    public Model.DocumentsModel DocumentsModel { get; set; }

    public GetDocumentResponse(Model.DocumentsModel documentsModel) : base(documentsModel != null)
    {
        DocumentsModel = documentsModel;
    }

    public GetDocumentResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
