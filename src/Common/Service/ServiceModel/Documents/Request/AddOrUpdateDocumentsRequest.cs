/*
 * Carries a document model to insert or update, plus a FromCashier flag. It implements
 * IAddOrUpdateDocumentsRequest and is typed to the AddOrUpdateDocumentsResponse in the sibling
 * Response namespace.
 */
using ServiceStack;
using StandardHelper.Models.Services.Interfaces;

namespace Common.Service.ServiceModel.Documents.Request;

[Serializable]
public class AddOrUpdateDocumentsRequest : IReturn<Response.AddOrUpdateDocumentsResponse>, IAddOrUpdateDocumentsRequest
{
    public Model.DocumentsModel DocumentsModel { get; set; }
    public bool FromCashier { get; set; }

    /// <summary>
    /// The one-argument form always sets FromCashier to false. Use the two-argument overload
    /// whenever the flag must be true.
    /// </summary>
    public AddOrUpdateDocumentsRequest(Model.DocumentsModel documentsModel)
    {
        DocumentsModel = documentsModel;
        FromCashier = false;
    }

    public AddOrUpdateDocumentsRequest(Model.DocumentsModel documentsModel, bool fromCash)
    {
        DocumentsModel = documentsModel;
        FromCashier = fromCash;
    }
}
