/*
 * Returns the matching documents. Success is tied to the array being non-null, so an empty array
 * is success and null is failure.
 */
namespace Common.Service.ServiceModel.Documents.Response;

[Serializable]
public class GetDocumentsResponse : Service.ServiceHelper.ResponseModel
{
    public Model.DocumentsModel[] DocumentsModels { get; set; }

    public GetDocumentsResponse(Model.DocumentsModel[] documentsModel) : base(documentsModel != null)
    {
        DocumentsModels = documentsModel;
    }

    public GetDocumentsResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
