/*
 * Returns document numbers as strings. The base receives true only when the array is non-null, so
 * an empty array still reports success.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class LoadDocToImportResponse : Service.ServiceHelper.ResponseModel
{
    public string[] DocumentsNo { get; set; }

    public LoadDocToImportResponse(string[] documentsNo) : base(documentsNo != null)
    {
        DocumentsNo = documentsNo;
    }

    public LoadDocToImportResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
