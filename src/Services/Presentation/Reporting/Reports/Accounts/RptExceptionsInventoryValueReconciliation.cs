/*
 * Holds one row of an inventory value reconciliation exceptions report. It carries the
 * transaction's source, date, memo and debit or credit, plus the account it was posted to. The
 * parentData reference links the row to the report's summary object.
 */
using System;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    [Serializable]
    public class RptExceptionsInventoryValueReconciliation : IRptExceptionsInventoryValueReconciliation, ILookupKey
    {
        public int EventId { get; set; }
        public string IdNumber { get; set; }
        public int SourceType { get; set; }
        public string Source { get; set; }
        public DateTime Date { get; set; }
        public string Memo { get; set; }
        /// <summary>
        /// Debit and Credit are stored values here, not derived from IsCredit and Amount, so a
        /// caller must keep all four consistent.
        /// </summary>
        public decimal? Debit { get; set; }
        public decimal? Credit { get; set; }
        public string JobNumber { get; set; }
        public decimal? Difference { get; set; }
        public int LinkedCodeID { get; set; }
        public int? AccountRecordID { get; set; }
        public bool IsCredit { get; set; }
        public decimal? Amount { get; set; }
        public bool Is13Period { get; set; }
        /// <summary>
        /// Starts null; the parent summary must be assigned by the code that builds the report.
        /// </summary>
        public IRptExceptionsInventoryValueReconciliationParent parentData { get; set; }
        
        public string AccountIdentifier { get; set; }
        public string AccountName { get; set; }
        public string AccountDescription { get; set; }
        public SubAccountType SubType { get; set; }
        public AccountType AccountType { get; set; }
        public int Id { get; set; }
        /// <summary>
        /// The only tax code field on the row, set like any other property.
        /// </summary>
        public TaxCodeType CodeType { get; set; }
    }
}
