/*
 * Read-only report row linking a tax code to one of its accounts. It holds the code's rate and
 * type, the account's identifier, type, name and description, and flags marking it as the
 * tax-collected or tax-paid account. Every instance built with values goes through the full
 * constructor, either directly or through the shorter overload.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptTaxLinkedAccount: IRptTaxLinkedAccount
    {
        public RptTaxLinkedAccount() { }

        /// <summary>
        /// Shorter overload that forwards every argument and passes false for isTaxPaidAccount.
        /// </summary>
        public RptTaxLinkedAccount(int taxCodeId, string code, string description, double rate,
            short taxCodeType, int? accountRecordId, string accountIdentifier, int accountType, string accountName, string accountDescription, bool isTaxCollectedAccount)
            : this(taxCodeId, code, description, rate, taxCodeType, accountRecordId, accountIdentifier, accountType, accountName, accountDescription, isTaxCollectedAccount, false)
        { }

        public RptTaxLinkedAccount(int taxCodeId, string code, string description, double rate,
            short taxCodeType, int? accountRecordId, string accountIdentifier, int accountType, string accountName, string accountDescription, bool isTaxCollectedAccount, bool isTaxPaidAccount)
        {
            this.Code = code;
            this.Description = description;
            this.Rate = rate;
            // The short and int inputs are cast straight to the enums. C# does not check such
            // casts, so a number outside the enum is stored as it is.
            this.CodeType = (TaxCodeType)taxCodeType;
            this.TaxCodeId = taxCodeId;
            this.AccountRecordId = accountRecordId;
            this.AccountIdentifier = accountIdentifier;
            this.AccountType = (AccountType)accountType;
            this.AccountName = accountName;
            this.AccountDescription = accountDescription;
            // Id comes from the account record id, not the tax code id. accountRecordId must not
            // be null, because Value throws an InvalidOperationException when it is.
            this.Id = accountRecordId.Value;
            this.IsTaxCollectedAccount = isTaxCollectedAccount;
            this.IsTaxPaidAccount = isTaxPaidAccount;
        }

        public int Id { get; private set; }
        public string Code { get; private set; }
        public string Description { get; private set; }
        public double Rate { get; private set; }
        public TaxCodeType CodeType { get; private set; }
        public bool IsConsolidated { get; private set; }

        public int? AccountRecordId { get; private set; }

        public string AccountIdentifier { get; private set; }

        public AccountType AccountType { get; private set; }

        public string AccountName { get; private set; }

        public int TaxCodeId { get; private set; }

        public string AccountDescription { get; private set; }

        public bool IsTaxCollectedAccount { get; private set; }

        public bool IsTaxPaidAccount { get; private set; }
    }
}
