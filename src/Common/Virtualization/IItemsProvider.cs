using System.Collections.Generic;

namespace VisualApplicationFramework.Controls.Virtualization
{
    /// <summary>
    /// Returns the filter of a grid, read by its items provider.
    /// </summary>
    public delegate object GetFilter();

    /// <summary>
    /// Fetches the count and the pages of a virtualized grid.
    /// </summary>
    public interface IItemsProvider<T>
    {
        int FetchCount();

        IList<T> FetchRange(int startIndex, int count);
    }
}
