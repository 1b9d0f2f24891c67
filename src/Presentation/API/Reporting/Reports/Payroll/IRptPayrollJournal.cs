/*
 * Holds one journal line of a pay: the transaction and its date, the employee's card, names,
 * identifier and tax file number, the cheque number, and the line's account, amount and job.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll
{
    /// <summary>
    /// One journal line of a pay.
    /// </summary>
    public interface IRptPayrollJournal
    {
        int TransId { get; }

        DateTime TransDate { get; }

        int CardId { get; }

        string EmployeeFirstName { get; }

        string EmployeeSurame { get; }

        string EmployeeIdentifier { get; }

        string EmployeeTfn { get; }

        string ChequeNo { get; }

        int LineId { get; }

        IRptAccountBase Acct { get; }

        decimal? Amount { get; }

        /// <summary>
        /// The side of the line comes from IsCreditPosting, since Amount is a single nullable
        /// value.
        /// </summary>
        bool IsCreditPosting { get; }

        IRptJob Job { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string Identifier { get; }
    }
}
