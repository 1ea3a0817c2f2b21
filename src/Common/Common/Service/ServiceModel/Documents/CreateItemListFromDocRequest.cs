/*
 * Request to build an item list from a document, carrying item ids, the document number and the
 * user.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class CreateItemListFromDocRequest : IReturn<CreateItemListFromDocResponse>
{
    public long[] ItemToList { get; set; }
    public string DocumentNo { get; set; }
    public string User { get; set; }

    /// <summary>
    /// Arguments come as ids, user, then document number, which differs from the property order.
    /// Swapping the two strings still compiles.
    /// </summary>
    public CreateItemListFromDocRequest(long[] itemToList, string user, string documentNo)
    {
        User = user;
        DocumentNo = documentNo;
        ItemToList = itemToList;
    }
}
