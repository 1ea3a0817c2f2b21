/*
 * Returns the document lines for a ticket. Success follows from the array being non-null, so an
 * empty array counts as success and null counts as failure.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetCustDocLineFromTicketResponse : Service.ServiceHelper.ResponseModel
{
    public Model.DocumentLinesModel[] DocumentLinesModels { get; set; }

    public GetCustDocLineFromTicketResponse(Model.DocumentLinesModel[] documentLinesModel) : base(
        documentLinesModel != null)
    {
        DocumentLinesModels = documentLinesModel;
    }

    public GetCustDocLineFromTicketResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
