/*
 * Summary totals reply. The success constructor always passes true, and all three totals default
 * to 0 until assigned after construction.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummarySellCashBarrierResponse : Service.ServiceHelper.ResponseModel
{
    public int TotalRow { get; set; }
    public double Total { get; set; }
    public double TotalNoVat { get; set; }

    public GetSummarySellCashBarrierResponse() : base(true)
    {
    }

    public GetSummarySellCashBarrierResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
