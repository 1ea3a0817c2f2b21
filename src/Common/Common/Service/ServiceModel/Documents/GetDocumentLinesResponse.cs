/*
 * Returns the matching lines. Success is tied to the array being non-null: an empty array still
 * counts as success, while null counts as failure.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDocumentLinesResponse : Service.ServiceHelper.ResponseModel
{
    public Model.DocumentLinesModel[] DocumentLinesModels { get; set; }

    public GetDocumentLinesResponse(Model.DocumentLinesModel[] documentLinessModel) : base(documentLinessModel != null)
    {
        DocumentLinesModels = documentLinessModel;
    }

    public GetDocumentLinesResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
