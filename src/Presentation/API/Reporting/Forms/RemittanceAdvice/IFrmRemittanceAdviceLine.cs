using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice
{
    /// <summary>
    /// A line of a printed remittance advice.
    /// </summary>
    public interface IFrmRemittanceAdviceLine
    {
        int Id { get; }

        decimal? AllocationAmount { get; }

        string Category { get; }

        DateTime? InvoiceDate { get; }

        decimal? InvoiceDebitMemos { get; }

        decimal? InvoiceDiscounts { get; }

        decimal? InvoicePayments { get; }

        decimal? InvoiceTotalAmount { get; }

        decimal? InvoiceTotalDebits { get; }

        /// <summary>The purchase number.</summary>
        string Purchase { get; }

        /// <summary>The supplier's number for the purchase.</summary>
        string Suppliers { get; }
    }
}
