using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A receipt as the print list shows it; its identifier is the receipt number.
    /// </summary>
    public interface IPrintReceiptsSummary : IEventIdentifierSearchable
    {
        int Id { get; }

        string Payor { get; }

        decimal Amount { get; }

        DateTime ReceiptDate { get; }

        string ReceiptNumber { get; }

        bool IsBusinessEventAllowChange { get; }

        PrintingReceiptType ReceiptType { get; }
    }
}
