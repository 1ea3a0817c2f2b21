/*
 * Reply with no payload. The parameterless constructor always reports true, and the other takes an
 * exception and an int code.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class ConvertIntoInvoiceResponse : Service.ServiceHelper.ResponseModel
{
    public ConvertIntoInvoiceResponse() : base(true)
    {
    }

    public ConvertIntoInvoiceResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
