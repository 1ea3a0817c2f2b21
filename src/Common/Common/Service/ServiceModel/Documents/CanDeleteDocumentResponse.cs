/*
 * Holds a BooleanResponse for the delete check. On success the base receives that object's Result.
 * On failure the base receives the exception and code, and BoolRes is still built from the
 * exception, so it is never left null.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class CanDeleteDocumentResponse : Service.ServiceHelper.ResponseModel
{
    public Model.Internal.BooleanResponse BoolRes { get; set; }

    public CanDeleteDocumentResponse(Model.Internal.BooleanResponse boolRes) : base(boolRes.Result)
    {
        BoolRes = boolRes;
    }

    public CanDeleteDocumentResponse(Exception ex, int code) : base(ex, code)
    {
        BoolRes = new Model.Internal.BooleanResponse(ex);
    }
}
