using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A customer as the statement print list shows it.
    /// </summary>
    public class PrintStatementsSummary : IPrintStatementsSummary
    {
        public int Id { get; set; }

        public string Payee { get; set; }

        public decimal Balance { get; set; }

        public IEnumerable<int> BusinessEventIds { get; set; }
    }
}
