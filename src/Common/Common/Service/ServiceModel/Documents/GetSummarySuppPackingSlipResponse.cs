/*
 * Summary totals reply. The success constructor always passes true, and each of the three totals
 * keeps its default of 0 until assigned.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummarySuppPackingSlipResponse : Service.ServiceHelper.ResponseModel
{
    public int TotalRow { get; set; }
    public double Total { get; set; }
    public double TotalNoVat { get; set; }

    public GetSummarySuppPackingSlipResponse() : base(true)
    {
    }

    public GetSummarySuppPackingSlipResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
