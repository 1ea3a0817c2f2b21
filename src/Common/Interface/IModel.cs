namespace Common.Interface
{
    public interface IModel
    {
    }
}
