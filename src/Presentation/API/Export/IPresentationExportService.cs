using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.Export
{
    /// <summary>
    /// An export: every row, or the rows that the positional criteria select.
    /// </summary>
    public interface IPresentationExportService<T>
    {
        IEnumerable<T> GetItems(object[] criterias);

        IEnumerable<T> GetAllItems();
    }
}
