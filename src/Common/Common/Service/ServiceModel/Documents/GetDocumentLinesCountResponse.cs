/*
 * Count reply. The success constructor always passes true, so a count of 0 is a valid result
 * rather than a failure.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDocumentLinesCountResponse : Service.ServiceHelper.ResponseModel
{
    public int Count { get; set; }

    public GetDocumentLinesCountResponse(int count) : base(true)
    {
        Count = count;
    }

    public GetDocumentLinesCountResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
