using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A customer as the statement print list shows it, with the transactions its statement covers.
    /// </summary>
    public interface IPrintStatementsSummary
    {
        int Id { get; }

        string Payee { get; }

        decimal Balance { get; }

        IEnumerable<int> BusinessEventIds { get; }
    }
}
