using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// An adjustment note of the GST detail report: a credit note to a customer or a debit note from a supplier, by tax code.
    /// </summary>
    public interface IRptGstDetailDebitNotesAndCreditNotes
    {
        int Id { get; }

        int EventId { get; }

        DateTime Date { get; }

        string IDNumber { get; }

        string CardName { get; }

        string Memo { get; }

        bool IsSale { get; }

        int TaxId { get; }

        string TaxCode { get; }

        decimal Rate { get; }

        decimal Amount { get; }

        decimal TaxAmount { get; }
    }
}
