/*
 * A serializable report row that ties a supplier purchase line to its job, linked customer,
 * account and item. It also carries memo, purchase and invoice numbers, status and custom values.
 * Every property is publicly settable, and nothing here computes or checks one value from another.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Purchases;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptCustomerReimbursableExpenses : IRptCustomerReimbursableExpenses
    {
        public int Id { get; set; }
        public IRptCardSummary Supplier { get; set; }
        public IRptJob Job { get; set; }
        public IRptCardSummary LinkedCustomer { get; set; }
        public IRptAccountSummary Account { get; set; }

        public string Description { get; set; }
        /// <summary>
        /// The invoice date, cost and purchase status are nullable, so a row can leave any of them
        /// unset.
        /// </summary>
        public DateTime? DateInvoice { get; set; }
        public decimal? Cost { get; set; }
        public bool IsReimburse { get; set; }
        public string JournalMemo { get; set; }
        public string PurchaseNumber { get; set; }
        public string SupplierInvNumber { get; set; }
        public PurchaseReportStatus? PurchaseStatus { get; set; }

        /// <summary>
        /// Three custom lists and three custom fields are carried as plain strings.
        /// </summary>
        public string CustomList1 { get; set; }
        public string CustomList2 { get; set; }
        public string CustomList3 { get; set; }
        public string CustomField1 { get; set; }
        public string CustomField2 { get; set; }
        public string CustomField3 { get; set; }
        public string ItemNumber { get; set; }
        public string ItemName { get; set; }
    }
}
