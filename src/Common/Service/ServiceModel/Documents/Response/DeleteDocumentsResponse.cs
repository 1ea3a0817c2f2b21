/*
 * Reply with no payload. Its success flag is supplied directly by the caller.
 */
namespace Common.Service.ServiceModel.Documents.Response;

[Serializable]
public class DeleteDocumentsResponse : Service.ServiceHelper.ResponseModel
{
    public DeleteDocumentsResponse(bool res) : base(res)
    {
    }

    public DeleteDocumentsResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
