/*
 * Reply with no payload. Its success flag is passed in directly by the caller.
 */
namespace Common.Service.ServiceModel.Events;

[Serializable]
public class DeleteEventsResponse : Service.ServiceHelper.ResponseModel
{
    public DeleteEventsResponse(bool res) : base(res)
    {
    }

    public DeleteEventsResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
