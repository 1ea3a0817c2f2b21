/*
 * Carries the numeration found for the request. The base receives true only when the model is
 * non-null, so a missing numeration is reported as failure without any exception.
 */
using Common.Model;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDefaultNumerationDefaultResponse : Service.ServiceHelper.ResponseModel
{
    public NumerationsModel NumerationsModel { get; set; }

    public GetDefaultNumerationDefaultResponse(NumerationsModel numerationsModel) : base(numerationsModel != null)
    {
        NumerationsModel = numerationsModel;
    }

    public GetDefaultNumerationDefaultResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
