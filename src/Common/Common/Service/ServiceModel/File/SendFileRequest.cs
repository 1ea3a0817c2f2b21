/*
 * Carries a directory path, a file name and the file's bytes to send. The byte array is stored by
 * reference, not copied.
 */
using ServiceStack;

namespace Common.Service.ServiceModel.File;

public class SendFileRequest : IReturn<SendFileResponse>
{
    public string DirectoryPath { get; set; }
    public string FileName { get; set; }
    public byte[] Content { get; set; }

    public SendFileRequest(string directoryPath, string fileName, byte[] content)
    {
        DirectoryPath = directoryPath;
        FileName = fileName;
        Content = content;
    }
}
