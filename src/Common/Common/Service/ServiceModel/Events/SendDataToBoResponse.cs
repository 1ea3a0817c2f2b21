/*
 * Reply with no payload. The parameterless constructor always reports success.
 */
namespace Common.Service.ServiceModel.Events;

[Serializable]
public class SendDataToBoResponse : Service.ServiceHelper.ResponseModel
{
    public SendDataToBoResponse() : base(true)
    {
    }

    public SendDataToBoResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
