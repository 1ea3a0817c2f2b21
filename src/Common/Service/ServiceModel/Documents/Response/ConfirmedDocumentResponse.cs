/*
 * Reply for a document confirmation. It can be built from a returned model, from an existing
 * ResponseModel, or from an exception and code.
 */
namespace Common.Service.ServiceModel.Documents.Response;

[Serializable]
public class ConfirmedDocumentResponse : Service.ServiceHelper.ResponseModel
{
    public Model.DocumentsModel DocumentsModel { get; set; }

    /// <summary>
    /// Hands an existing ResponseModel to the base and leaves DocumentsModel null on this path.
    /// </summary>
    public ConfirmedDocumentResponse(Service.ServiceHelper.ResponseModel res) : base(res)
    {
    }

    public ConfirmedDocumentResponse(Model.DocumentsModel documentsModel) : base(documentsModel != null)
    {
        DocumentsModel = documentsModel;
    }

    public ConfirmedDocumentResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
