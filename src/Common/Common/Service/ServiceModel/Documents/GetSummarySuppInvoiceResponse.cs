/*
 * Summary totals reply. The success constructor always passes true, and TotalRow, Total and
 * TotalNoVat stay 0 unless they are set afterwards.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummarySuppInvoiceResponse : Service.ServiceHelper.ResponseModel
{
    public int TotalRow { get; set; }
    public double Total { get; set; }
    public double TotalNoVat { get; set; }

    public GetSummarySuppInvoiceResponse() : base(true)
    {
    }

    public GetSummarySuppInvoiceResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
