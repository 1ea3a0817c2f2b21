/*
 * Request without any parameters. It only links through IReturn to LoadDocToImportResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class LoadDocToImportRequest : IReturn<LoadDocToImportResponse>
{
}
