using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements
{
    /// <summary>
    /// An invoice on a printed customer statement.
    /// </summary>
    public interface IFrmStmtsInvoiceLines
    {
        /// <summary>The charge with tax.</summary>
        decimal? IncCharges { get; }

        decimal? Applied { get; }
        decimal? Tax { get; }

        decimal? FinanceCharge { get; }
        int Id { get; }

        /// <summary>The invoice number.</summary>
        string InvoicePO { get; }

        DateTime? Date { get; }

        DateTime DueDate { get; }

        decimal? BalanceDue { get; }
    }
}
