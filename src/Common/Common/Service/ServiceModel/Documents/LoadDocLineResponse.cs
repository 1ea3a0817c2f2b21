/*
 * Returns the loaded lines. Success is tied to the array being non-null, so an empty array is
 * success and null is failure.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class LoadDocLineResponse : Service.ServiceHelper.ResponseModel
{
    public Model.DocumentLinesModel[] DocumentLinesModels { get; set; }

    public LoadDocLineResponse(Model.DocumentLinesModel[] documentLinessModel) : base(documentLinessModel != null)
    {
        DocumentLinesModels = documentLinessModel;
    }

    public LoadDocLineResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
