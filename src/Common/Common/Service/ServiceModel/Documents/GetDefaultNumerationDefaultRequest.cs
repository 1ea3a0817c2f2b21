/*
 * Asks for the default numeration of the given NumerationType. CheckIfBusy is a flag forwarded
 * unchanged, and the reply type is GetDefaultNumerationDefaultResponse.
 */
using Common.Enum;
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDefaultNumerationDefaultRequest : IReturn<GetDefaultNumerationDefaultResponse>
{
    public NumerationType NumerationType { get; set; }
    public bool CheckIfBusy { get; set; }

    public GetDefaultNumerationDefaultRequest(NumerationType numerationType, bool checkIfBusy)
    {
        NumerationType = numerationType;
        CheckIfBusy = checkIfBusy;
    }
}
