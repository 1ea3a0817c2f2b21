/*
 * Request naming one file to fetch, typed to GetFileResponse.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.File;

public class GetFileRequest : IReturn<GetFileResponse>
{
    public string FileName { get; set; }

    public GetFileRequest(string fileName)
    {
        FileName = fileName;
    }
}
