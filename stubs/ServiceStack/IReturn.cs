// Replacement for the ServiceStack client (not served by NuGet): the request marker interfaces.
namespace ServiceStack
{
    public interface IReturn
    {
    }

    public interface IReturn<T> : IReturn
    {
    }
}
