/*
 * Read-only report row reconciling one tax code. It holds the code, rate and type, the tax
 * collected and paid, and the actual balance of the linked account together with that account's
 * details. The detail row type extends it with per-transaction fields.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptTaxInformationReconciliation : IRptTaxInformationReconciliation
    {
        /// <summary>
        /// Leaves every property at its default.
        /// </summary>
        public RptTaxInformationReconciliation() { }

        /// <summary>
        /// Copies each argument unchanged into its property. Id receives the same value as
        /// TaxCodeID, so a row is keyed by its tax code.
        /// </summary>
        public RptTaxInformationReconciliation(int taxCodeID, string code, string description, double rate,
            TaxCodeType taxCodeType, decimal taxCollected, decimal taxPaid, decimal actualAccountBalance,
            int? accountRecordID, string accountIdentifier, AccountType accountType, string accountName, string accountDescription)
        {
            this.Code = code;
            this.Description = description;
            this.Rate = rate;
            this.CodeType = taxCodeType;
            this.TaxCodeID = taxCodeID;
            this.TaxCollected = taxCollected;
            this.TaxPaid = taxPaid;
            this.ActualAccountBalance = actualAccountBalance;
            this.AccountRecordID = accountRecordID;
            this.AccountIdentifier = accountIdentifier;
            this.AccountType = accountType;
            this.AccountName = accountName;
            this.AccountDescription = accountDescription;
            this.Id = taxCodeID;
        }

        /// <summary>
        /// All setters are private, so only these constructors assign values. A derived class
        /// cannot set them either and must pass them through the base constructor.
        /// </summary>
        public int Id { get; private set; }
        public string Code { get; private set; }
        public string Description { get; private set; }
        public double Rate { get; private set; }
        public TaxCodeType CodeType { get; private set; }
        public bool IsConsolidated { get; private set; }
        public decimal TaxCollected { get; private set; }
        public decimal TaxPaid { get; private set; }
        public decimal TotalTax { get; private set; }
        public decimal ActualAccountBalance { get; private set; }
        public int? AccountRecordID { get; private set; }
        public string AccountIdentifier { get; private set; }
        public AccountType AccountType { get; private set; }
        public string AccountName { get; private set; }
        public string AccountDescription { get; private set; }
        public int TaxCodeID { get; private set; }
    }
}
