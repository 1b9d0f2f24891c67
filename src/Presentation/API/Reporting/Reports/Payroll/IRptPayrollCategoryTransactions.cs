/*
 * Holds one journal line posted for a payroll category. It joins the journal and business event
 * IDs with the account, job, employee card, category and payroll category the line touches, and
 * with the session that recorded it.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// One journal line of a payroll category.
    /// </summary>
    public interface IRptPayrollCategoryTransactions
    {
        int ParantEventId { get; }

        int JournalTransactionId { get; }

        int BusinessEventId { get; }

        IRptAccountCustom Account { get; }

        IRptJob Job { get; }

        string TaxFileNumber { get; }

        IRptCategorySummary Category { get; }

        string IdNumber { get; }

        SourceJournalTypes Source { get; }

        DateTime Date { get; }

        string Memo { get; }

        /// <summary>
        /// The line's side is given twice: once as IsCredit with Amount, and again as the nullable
        /// Debit and Credit values. Nothing here keeps the two forms in agreement.
        /// </summary>
        bool IsCredit { get; }

        decimal Amount { get; }

        decimal? Debit { get; }

        decimal? Credit { get; }

        int? JobId { get; }

        DateTime? SessionDate { get; }

        int SessionUserId { get; }

        IRptCardSummary Employee { get; }

        string CardIdentifier { get; }

        string Phone { get; }

        string Address { get; }

        string Payee { get; }

        IRptPayrollCategory PayrollCategory { get; }

        int Id { get; }

        int? SessionId { get; }

        int EventType { get; }

        IRptAccountCustom ExpenseAccount { get; }

        EmployeePaymentTypeEnum Method { get; }

        /// <summary>
        /// JobList holds several job IDs beside the single Job and JobId.
        /// </summary>
        IList<int> JobList { get; }
    }
}
