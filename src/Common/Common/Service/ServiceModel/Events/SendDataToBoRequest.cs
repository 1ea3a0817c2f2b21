/*
 * Carries a batch of SendDataToBoModel items together with a SendMobileType, a name and an
 * operator value. It implements ISendDataToBoRequest and is typed to SendDataToBoResponse.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;

namespace Common.Service.ServiceModel.Events;

[Serializable]
public class SendDataToBoRequest : IReturn<SendDataToBoResponse>, ISendDataToBoRequest
{
    public Enum.SendMobileType SendMobileType { get; set; }
    public string Name { get; set; }
    public string Operatore { get; set; }
    /// <summary>
    /// Because this is an IEnumerable, a lazy sequence is stored as it is and is evaluated only
    /// when it is enumerated. A caller who changes its source before then changes what gets sent.
    /// </summary>
    public IEnumerable<Model.SendDataToBoModel> DataToSend { get; set; }

    public SendDataToBoRequest(Enum.SendMobileType sendMobileType, string name, string operatore,
        IEnumerable<Model.SendDataToBoModel> dataToSend)
    {
        SendMobileType = sendMobileType;
        DataToSend = dataToSend;
        Name = name;
        Operatore = operatore;
    }
}
