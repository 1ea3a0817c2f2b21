/*
 * Reply with no payload. The parameterless constructor always reports success.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class ReSendSellToCediResponse : Service.ServiceHelper.ResponseModel
{
    public ReSendSellToCediResponse() : base(true)
    {
    }

    public ReSendSellToCediResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
