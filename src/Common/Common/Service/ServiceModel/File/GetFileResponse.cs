/*
 * File reply. The success constructor sets nothing, so FileName and Content stay null until the
 * caller assigns them.
 */
namespace Common.Service.ServiceModel.File;

[Serializable]
public class GetFileResponse : Service.ServiceHelper.ResponseModel
{
    public string FileName { get; set; }
    public byte[] Content { get; set; }

    public GetFileResponse() : base(true)
    {
    }

    public GetFileResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
