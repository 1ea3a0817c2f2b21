/*
 * Empty marker interface that asks implementers for no members.
 */
namespace StandardHelper.Models.Services.Interfaces
{
    public interface IGetDocumentRequest
    {
    }
}
