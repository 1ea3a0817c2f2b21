/*
 * Asks for document lines, identified by document id, supplier id, document number and an optional
 * date. A nullable Date lets callers leave it unset.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class LoadDocLineRequest : IReturn<LoadDocLineResponse>
{
    public long DocId { get; set; }
    public long SuppId { get; set; }
    public string DocumentNo { get; set; }
    public DateTime? Date { get; set; }

    public LoadDocLineRequest(long docId, long suppId, string documentNo, DateTime? date)
    {
        DocId = docId;
        SuppId = suppId;
        DocumentNo = documentNo;
        Date = date;
    }
}
