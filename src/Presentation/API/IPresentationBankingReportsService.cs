using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the banking reports of a company file.
    /// </summary>
    public interface IPresentationBankingReportsService
    {
        /// <summary>The transactions of the bank accounts dated in the range, both ends included.</summary>
        IEnumerable<IRptBankRegister> GetBankRegisterList(DateTime dateFrom, DateTime dateTo);

        /// <summary>The payment lines of the bank deposits dated in the range.</summary>
        IEnumerable<IRptBankDepositSlip> GetBankDepositSlip(DateTime DateFrom, DateTime DateTo, Period13Options option);

        /// <summary>The receipts held in undeposited funds on the date.</summary>
        IEnumerable<IRptUndepositedFunds> GetUndepositedFunds(DateTime asOfDate);

        /// <summary>The electronic payments not yet processed on the date.</summary>
        IEnumerable<IRptUnprocessedElectronicPayments> GetUnprocessElectronicPayment(DateTime asOfDate);

        /// <summary>The payments of the electronic payment batches dated in the range.</summary>
        IEnumerable<IRptElectronicPayments> GetElectronicPayments(DateTime dateFrom, DateTime dateTo);

        /// <summary>The reconciliation of each of the accounts as of the date.</summary>
        IEnumerable<IRptReconciliation> GetReconciliation(IEnumerable<int> accountIds, DateTime asOfDate, bool printFromUI);

        IEnumerable<IRptMPowerBankAccount> GetMPowerBankAccount();

        IEnumerable<IRptStatementOfCashFlow> GetStatementOfCashFlow(DateTime dateFrom, DateTime dateTo, Period13Options p13Option);

        /// <summary>The dates on which lines of the account were reconciled.</summary>
        IEnumerable<DateTime> GetTransactionDate(int accountId);
    }
}
