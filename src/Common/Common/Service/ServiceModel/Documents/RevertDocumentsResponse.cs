/*
 * Reply with no payload. Its success flag is supplied by the caller rather than derived from any
 * data.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class RevertDocumentsResponse : Service.ServiceHelper.ResponseModel
{
    public RevertDocumentsResponse(bool res) : base(res)
    {
    }

    public RevertDocumentsResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
