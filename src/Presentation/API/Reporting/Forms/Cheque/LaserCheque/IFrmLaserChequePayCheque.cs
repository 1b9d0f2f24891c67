using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Payroll;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A pay cheque: the employee, the pay, its lines and the bank accounts it goes to.
    /// </summary>
    public interface IFrmLaserChequePayCheque : IFrmLaserChequeSummary
    {
        decimal? Account1Amount { get; }

        string Account1BankAccountName { get; }

        string Account1BankAccountNumber { get; }

        string Account1BSBNumber { get; }

        decimal? Account2Amount { get; }

        string Account2BankAccountName { get; }

        string Account2BankAccountNumber { get; }

        string Account2BSBNumber { get; }

        decimal? Account3Amount { get; }

        string Account3BankAccountName { get; }

        string Account3BankAccountNumber { get; }

        string Account3BSBNumber { get; }

        int CardId { get; }

        decimal? AnnualSalary { get; }

        string EmployeeName { get; }

        string EmployeeSuperAnnuationMembership { get; }

        string EmployerSuperAnnuationMembership { get; }

        string EmploymentClassification { get; }

        DateTime? EndingDate { get; }

        int Frequency { get; }

        decimal? GrossAmt { get; }

        decimal HourlyRate { get; }

        DateTime? PayPeriodFrom { get; }

        int PaymentMethod { get; }

        string StatementText { get; }

        string SuperannuationFundName { get; }

        IEnumerable<IFrmLaserChequePayChequeLine> LaserChequePayChequeLines { get; }

        string Category { get; }

        IFrmBankAccount BankAccount1 { get; }

        IFrmBankAccount BankAccount2 { get; }

        IFrmBankAccount BankAccount3 { get; }
    }
}
