/*
 * Success needs a non-empty string, so XML that is null or empty is reported as failure even when
 * no exception occurred.
 */
namespace Common.Service.ServiceModel.Documents;

[Serializable]
public class GetDocumentXmlResponse : Service.ServiceHelper.ResponseModel
{
    public string Xml { get; set; }

    public GetDocumentXmlResponse(string xml) : base(!string.IsNullOrEmpty(xml))
    {
        Xml = xml;
    }

    public GetDocumentXmlResponse(Exception ex, int code) : base(ex, code)
    {
    }
}
