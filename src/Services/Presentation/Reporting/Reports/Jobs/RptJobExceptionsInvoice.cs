/*
 * Holds one invoice row for a job exceptions report: event, card, amount, journal type, account
 * type, status and sales details. Every member is a settable auto-property except IsBalanceSheet,
 * which is derived from the account type.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Jobs
{
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
    using VALNEVIK.Huxley.Services.Presentation.BusinessDomainMappingRules;
    using System;

    [Serializable]
    public class RptJobExceptionsInvoice : IRptJobExceptionsInvoice
    {
        public int Id { get; set; }

        public int EventId { get; set; }

        public int EventType { get; set; }

        public DateTime Date { get; set; }

        public string IdNumber { get; set; }

        public int CardId { get; set; }

        public string CardName { get; set; }

        public decimal Amount { get; set; }

        public string Memo { get; set; }

        public SourceJournalTypes JournalType { get; set; }

        public AccountType AccountType { get; set; }

        /// <summary>
        /// Has no backing field, so it is looked up again from the current AccountType on every
        /// read. Changing AccountType changes the result at once, and field-based serialization
        /// does not store it.
        /// </summary>
        public bool IsBalanceSheet => MappingRules.IsBalanceSheetMapAccount[this.AccountType];

        public SalePurchaseReportStatus Status { get; set; }

        public string ReferenceForCard { get; set; }

        public string SalesPerson { get; set; }

        public string Comments { get; set; }

        public string ShippingMethod { get; set; }

        public DateTime? PromisedDate { get; set; }

        public int LineNumber { get; set; }
    }
}
