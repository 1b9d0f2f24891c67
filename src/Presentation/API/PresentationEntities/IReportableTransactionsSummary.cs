using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A purchase, payment or purchase order to review for taxable payments reporting.
    /// </summary>
    public interface IReportableTransactionsSummary
    {
        int Id { get; }

        ReportableTransactionType TransactionType { get; }

        int CardId { get; }

        string CardName { get; }

        string Number { get; }

        DateTime DateOccurred { get; }

        string Memo { get; }

        /// <summary>Amount and tax, rounded to cents.</summary>
        decimal? Amount { get; }

        decimal AppliedAmount { get; }

        /// <summary>Set for purchases only.</summary>
        PurchaseRegisterStatus Status { get; }

        bool? TaxablePaymentsReporting { get; }
    }
}
