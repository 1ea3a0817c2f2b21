/*
 * Cost check reply for one document. Both constructors set only base state. DocId and the four
 * cost values therefore stay 0 until the caller assigns them after construction.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class CheckCostsDocumentResponse : Service.ServiceHelper.ResponseModel
{
    public long DocId { get; set; }
    public double ActualAddCost { get; set; }
    public double EstimateCost { get; set; }
    public double ActualAddCostPerc { get; set; }
    public double EstimateCostPerc { get; set; }

    public CheckCostsDocumentResponse(bool res) : base(res)
    {
    }

    public CheckCostsDocumentResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
