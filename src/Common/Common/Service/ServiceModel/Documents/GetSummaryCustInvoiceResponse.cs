/*
 * Summary totals reply. The success constructor always passes true and sets nothing else, so the
 * row count and both totals stay 0 until assigned.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummaryCustInvoiceResponse : Service.ServiceHelper.ResponseModel
{
    public int TotalRow { get; set; }
    public double Total { get; set; }
    public double TotalNoVat { get; set; }

    public GetSummaryCustInvoiceResponse() : base(true)
    {
    }

    public GetSummaryCustInvoiceResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
