using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A sale (invoice, order or quote) as the print list shows it; its identifier is the sale number.
    /// </summary>
    public interface IPrintInvoicesSummary : IEventIdentifierSearchable
    {
        int Id { get; }

        int CardId { get; }

        string InvoiceNumber { get; }

        string CustomerName { get; }

        DateTime DateOccurred { get; }

        decimal Amount { get; }
    }
}
