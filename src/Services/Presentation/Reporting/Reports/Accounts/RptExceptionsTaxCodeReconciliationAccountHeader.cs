/*
 * Holds the account header of a tax code reconciliation exceptions report: the tax code, tax
 * collected and paid, the actual account balance, and the linked account's number, type, name and
 * description. The full constructor copies its ten arguments and takes the row Id from the account
 * record id. The parameterless constructor leaves every member at its default.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsTaxCodeReconciliationAccountHeader : IRptExceptionsTaxCodeReconciliationAccountHeader, ILookupKey
    {
        /// <summary>
        /// Leaves every member at its default, so Id is 0 and AccountRecordID is null.
        /// </summary>
        public RptExceptionsTaxCodeReconciliationAccountHeader()
        {
        }

        /// <summary>
        /// Requires accountRecordID to have a value, because Id is read from it at the end.
        /// </summary>
        public RptExceptionsTaxCodeReconciliationAccountHeader(
            int taxCodeID,
            TaxCodeType taxCodeType,
            decimal taxCollected, 
            decimal taxPaid,
            decimal actualAccountBalance,
            int? accountRecordID,
            int accountNumber,
            AccountType accountType,
            string accountName,
            string accountDescription)
        {
            TaxCodeID = taxCodeID;
            CodeType = taxCodeType;
            TaxCodeID = taxCodeID;
            TaxCollected = taxCollected;
            TaxPaid = taxPaid;
            ActualAccountBalance = actualAccountBalance;
            AccountRecordID = accountRecordID;
            AccountNumber = accountNumber;
            AccountType = accountType;
            AccountName = accountName;
            AccountDescription = accountDescription;
            // Nullable.Value throws InvalidOperationException when accountRecordID is null; for
            // accountRecordID 42, both AccountRecordID and Id become 42.
            Id = accountRecordID.Value;
        }

        public decimal TaxCollected { get; private set; }
        public decimal TaxPaid { get; private set; }
        public decimal ActualAccountBalance { get; private set; }
        public int TaxCodeID { get; private set; }
        public int? AccountRecordID { get; private set; }
        public int AccountNumber { get; private set; }
        public AccountType AccountType { get; private set; }
        public string AccountName { get; private set; }
        public string AccountDescription { get; private set; }
        /// <summary>
        /// Code, Description, Rate and IsConsolidated are not constructor parameters, and their
        /// private setters mean only this class can assign them.
        /// </summary>
        public string Code { get; private set; }
        public string Description { get; private set; }
        public double Rate { get; private set; }
        public TaxCodeType CodeType { get; private set; }
        public bool IsConsolidated { get; private set; }
        public int Id { get; private set; }
        
        /// <summary>
        /// Always returns null.
        /// </summary>
        public IRptExceptionsTaxCodeReconciliation TaxCodeChild
        {
            get { return null; }
        }
    }
}
