/*
 * Reply to an add-or-update of a document: Result is true exactly when a model is passed in, and
 * the exception form leaves the model null.
 */
namespace Common.Service.ServiceModel.Documents.Response;

[Serializable]
public class AddOrUpdateDocumentsResponse : Service.ServiceHelper.ResponseModel
{
    public Model.DocumentsModel DocumentsModel { get; set; }

    public AddOrUpdateDocumentsResponse(Model.DocumentsModel documentsModel) : base(documentsModel != null)
    {
        DocumentsModel = documentsModel;
    }

    public AddOrUpdateDocumentsResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
