using ServiceStack.Text;

namespace Common.Interface
{
    /// <summary>
    /// A model that travels in callback messages as its runtime type (allowed by ServiceStack.Text).
    /// </summary>
    public interface IModel : IRuntimeSerializable
    {
    }
}
