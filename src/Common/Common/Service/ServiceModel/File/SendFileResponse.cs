/*
 * Reply with no payload. The parameterless constructor always reports success.
 */
namespace Common.Service.ServiceModel.File;

[Serializable]
public class SendFileResponse : Service.ServiceHelper.ResponseModel
{
    public SendFileResponse() : base(true)
    {
    }

    public SendFileResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
