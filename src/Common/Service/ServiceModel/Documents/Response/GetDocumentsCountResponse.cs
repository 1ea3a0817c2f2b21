/*
 * Count reply. The success constructor always passes true, so a count of 0 is a valid result
 * rather than a failure.
 */
namespace Common.Service.ServiceModel.Documents.Response;

[Serializable]
public class GetDocumentsCountResponse : Service.ServiceHelper.ResponseModel
{
    public int Count { get; set; }

    public GetDocumentsCountResponse(int count) : base(true)
    {
        Count = count;
    }

    public GetDocumentsCountResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
