/*
 * Summary totals reply. The success constructor always passes true and leaves TotalRow, Total and
 * TotalNoVat at 0 until the caller sets them.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetSummaryCustPackingSlipResponse : Service.ServiceHelper.ResponseModel
{
    public int TotalRow { get; set; }
    public double Total { get; set; }
    public double TotalNoVat { get; set; }

    public GetSummaryCustPackingSlipResponse() : base(true)
    {
    }

    public GetSummaryCustPackingSlipResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
