/*
 * Builds tax-code reconciliation detail rows and tax totals for a company file over a date range.
 * The constructor opens two presentation data contexts for the company file and reads the payee
 * display preference once. Dispose releases both contexts, so callers should dispose an instance
 * when finished. GetTaxTransaction collapses tax business event rows into one detail row per
 * business event. GetBusinessEventQueryable builds a raw SQL query over business events, filtered
 * by date, event type and 13th-period flag. SimpleTaxBusinessEvent is the flat row type that those
 * calculations group and sum.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Text;

using Microsoft.EntityFrameworkCore;

using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class RptTaxCodesUtility : IDisposable
    {
        /// <summary>
        /// Captured once in the constructor from company preferences, so preference changes made
        /// later are not seen by this instance.
        /// </summary>
        private readonly bool _isDisplayPayee;

        /// <summary>
        /// Both contexts are created per instance in the constructor and disposed in Dispose(bool),
        /// so this class owns their lifetime.
        /// </summary>
        private readonly IEFFlatPresentationContext _efFlatDataContext;
        private readonly IEFPresentationContext _efDataContext;

        private ICompanyFile CompanyFile { get; }

        public RptTaxCodesUtility(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
            _efFlatDataContext = DataContextFactory.GetEFFlatContext(CompanyFile);
            _efDataContext = DataContextFactory.GetEFContext(CompanyFile);
            // Runs last because IsDisplayPayee reads CompanyFile, which must already be assigned.
            _isDisplayPayee = IsDisplayPayee();
        }

        /// <summary>
        /// Returns one detail row per business event for the tax code. Rows are in ascending order
        /// of the latest DateOccurred among each event's rows, with ties broken by the greatest
        /// Description. Code, description, balance and account fields come from
        /// rptTaxInformationReconciliation, while rate, dates, names, memo, reference and event
        /// type come from the event's first row.
        /// </summary>
        internal IEnumerable<IRptTaxInformationReconciliationDetail> GetTaxTransaction(int taxCodeId, bool isCollected,
            DateTime fromDate, DateTime toDate, Period13Options option, RptTaxInformationReconciliation rptTaxInformationReconciliation)
        {
            // Grouping on BusinessEventRecordID merges several tax rows of one event into one
            // group, and Max takes a single sort value from each group.
            var businessEvents = GetTaxBusinessEventList(fromDate, toDate, option, taxCodeId, isCollected)
                .GroupBy(a => a.BusinessEventRecordID)
                .OrderBy(grouping => grouping.Max(a => a.DateOccurred))
                .ThenBy(grouping => grouping.Max(a => a.Description));

            var resultSet = new List<IRptTaxInformationReconciliationDetail>();

            foreach (IGrouping<int, SimpleTaxBusinessEvent> businessEventGroup in businessEvents)
            {
                // A group produced by GroupBy is never empty, so First cannot throw; only this row
                // supplies the per-event descriptive fields.
                var firstRow = businessEventGroup.First();

                var currentAmount = 0.0m;
                var currentTax = 0.0m;

                // Example: a group whose rows have amounts 10 and 5 gives 15.
                var taxAmountVariance = businessEventGroup
                    .Sum(a => a.Amount);

                // Spend events are negated only on the paid side. With amounts 10 and 5, a Spend
                // event gives -15 when isCollected is false but 15 when it is true, and every
                // other event type keeps its sign.
                taxAmountVariance = firstRow.BusinessEventTypeID == (int)Huxley.API.Enums.BusinessEventOfType.Spend && !isCollected
                    ? -taxAmountVariance
                    : taxAmountVariance;

                // The total goes into exactly one of the two columns, the amount when collected
                // and the tax when paid, while the other stays 0.
                if (isCollected)
                {
                    currentAmount = taxAmountVariance;
                }
                else
                {
                    currentTax = taxAmountVariance;
                }

                var rptVariance = new RptTaxInformationReconciliationDetail(
                    firstRow.BusinessEventRecordID,
                    rptTaxInformationReconciliation.TaxCodeID,
                    rptTaxInformationReconciliation.Code,
                    rptTaxInformationReconciliation.Description,
                    firstRow.Rate,
                    rptTaxInformationReconciliation.CodeType,
                    currentAmount,
                    currentTax,
                    rptTaxInformationReconciliation.ActualAccountBalance,
                    rptTaxInformationReconciliation.AccountRecordID,
                    rptTaxInformationReconciliation.AccountIdentifier,
                    rptTaxInformationReconciliation.AccountType,
                    rptTaxInformationReconciliation.AccountName,
                    rptTaxInformationReconciliation.AccountDescription,
                    firstRow.DateOccurred,
                    firstRow.DateOccurredIs13Period,
                    firstRow.Name,
                    firstRow.Description,
                    firstRow.Memo,
                    firstRow.ReferenceForCard,
                    firstRow.BusinessEventTypeID);

                resultSet.Add(rptVariance);
            }

            return resultSet;
        }

        #region Utility Functions

        /// <summary>
        /// Reads preferences through the company preferences service and casts them to
        /// IIntCompanyPreferences; the cast throws InvalidCastException if the returned object does
        /// not implement that interface.
        /// </summary>
        private bool IsDisplayPayee()
        {
            var prefs = (IIntCompanyPreferences)CompanyFile.Application.CreateService<ICompanyPreferencesService>(CompanyFile).GetPreferences();
            return prefs.DisplayPayee;
        }

        /// <summary>
        /// Yields the four component types lazily, in the order Collected, Paid, Payable,
        /// Receivable, each time it is enumerated.
        /// </summary>
        private static IEnumerable<TaxTransactionComponentType> GetTaxTransactionComponentTypes()
        {
            yield return TaxTransactionComponentType.Collected;
            yield return TaxTransactionComponentType.Paid;
            yield return TaxTransactionComponentType.Payable;
            yield return TaxTransactionComponentType.Receivable;
        }

        /// <summary>
        /// Builds a raw SQL select over the business event table using the mapped table and column
        /// names, so renamed mappings are followed. Both date bounds are inclusive and written as
        /// ISO date strings. The result is an EF Core queryable, so nothing runs until it is
        /// enumerated and further LINQ can be composed on it.
        /// </summary>
        private IQueryable<PFBusinessEvent> GetBusinessEventQueryable(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            // The thirteen types from GetBusinessEvents become integers, which ToCsv joins for the
            // IN list.
            var evtTypes = GetBusinessEvents().Cast<int>().ToList();

            var type = typeof(PFBusinessEvent);
            var tableName = type.GetTableName();
            var columnDateOccurredName = type.GetColumnName(nameof(PFBusinessEvent.DateOccurred));
            var columnBeTypeName = type.GetColumnName(nameof(PFBusinessEvent.Type));
            var columnDateOccurredIs13PeriodName = type.GetColumnName(nameof(PFBusinessEvent.DateOccurredIs13Period));

            var queryString = new StringBuilder(@"select * from ");
            queryString.Append("[" + tableName + "] where ");
            queryString.Append("[" + columnDateOccurredName + "] >= '" + fromDate.ToIsoDateString() + "' and ");
            queryString.Append("[" + columnDateOccurredName + "] <= '" + toDate.ToIsoDateString() + "' and ");
            queryString.Append("[" + columnBeTypeName + "] in (" + evtTypes.ToCsv() + ") ");
            // Exclude13th keeps only rows whose 13th-period flag is 0, and Only13th keeps only
            // rows where it is 1. Any other option adds no flag filter, so both kinds of row are
            // returned.
            if (option == Period13Options.Exclude13th)
            {
                queryString.Append("and [" + columnDateOccurredIs13PeriodName + "] = 0");
            }
            else if (option == Period13Options.Only13th)
            {
                queryString.Append("and [" + columnDateOccurredIs13PeriodName + "] = 1");
            }
            string sqlQuery = queryString.ToString();

            // The cast to DbContext gives access to Set and FromSqlRaw, and it throws if the
            // context implementation is not a DbContext.
            return ((DbContext)_efFlatDataContext).Set<PFBusinessEvent>()
                .FromSqlRaw(sqlQuery);
        }

        /// <summary>
        /// These thirteen event types bound the IN filter in GetBusinessEventQueryable.
        /// </summary>
        private static IEnumerable<BusinessEventOfType> GetBusinessEvents()
        {
            yield return BusinessEventOfType.Sale;
            yield return BusinessEventOfType.CreditSale;
            yield return BusinessEventOfType.Purchase;
            yield return BusinessEventOfType.CreditReceipt;
            yield return BusinessEventOfType.Payment;
            yield return BusinessEventOfType.CreditPurchase;
            yield return BusinessEventOfType.Receipt;
            yield return BusinessEventOfType.CreditPayment;
            yield return BusinessEventOfType.Invoice;
            yield return BusinessEventOfType.Bill;
            yield return BusinessEventOfType.CreditInvoice;
            yield return BusinessEventOfType.CreditBill;
            yield return BusinessEventOfType.Spend;
        }

        /// <summary>
        /// A three-type subset of GetBusinessEvents.
        /// </summary>
        private static IEnumerable<BusinessEventOfType> GetBusinessEventsWithPayee()
        {
            yield return BusinessEventOfType.Sale;
            yield return BusinessEventOfType.CreditReceipt;
            yield return BusinessEventOfType.CreditPurchase;
        }

        /// <summary>
        /// Each total is computed through GetTaxAmount only when its flags call for it, and is zero
        /// otherwise. Example: taxCollectedAccount true with isTaxPaidAccount false gives a
        /// collected total and a taxPaid of 0. taxCollectedAccount false gives a taxCollected of 0
        /// and computes taxPaid whatever isTaxPaidAccount is. Both true computes both.
        /// </summary>
        internal void GetTaxCollectedAndTaxPaid(int taxCodeId, bool taxCollectedAccount, bool isTaxPaidAccount, DateTime fromDate, DateTime toDate, Period13Options option,
            out decimal taxCollected, out decimal taxPaid)
        {
            // The local function fixes code, range and option, so only the collected flag differs
            // between the two calls.
            decimal TaxAmount(bool isCollected) => GetTaxAmount(taxCodeId, fromDate, toDate, option, isCollected);
            var isTaxCollectedAccountNonZero = taxCollectedAccount;

            taxCollected = isTaxCollectedAccountNonZero ? TaxAmount(true) : decimal.Zero;
            taxPaid = !isTaxCollectedAccountNonZero || isTaxPaidAccount ? TaxAmount(false) : decimal.Zero;
        }


        #endregion Utility Functions

        #region IDisposable interface

        /// <summary>
        /// Standard dispose pattern that releases both data contexts and tells the GC that this
        /// instance needs no finalization.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// With disposing false nothing is released, because the contexts are managed objects;
        /// otherwise the data context is disposed before the flat context.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (!disposing)
            {
                return;
            }
            _efDataContext.Dispose();
            _efFlatDataContext.Dispose();
        }

        #endregion

        /// <summary>
        /// Flat, immutable row for one tax line of a business event; GetTaxTransaction groups these
        /// rows by BusinessEventRecordID and sums Amount.
        /// </summary>
        internal class SimpleTaxBusinessEvent
        {
            internal int BusinessEventRecordID { get; }

            internal int BusinessEventTypeID { get; }

            internal DateTime DateOccurred { get; }

            internal bool DateOccurredIs13Period { get; }

            internal string Description { get; }

            internal string Memo { get; }

            internal int? CardId { get; }

            internal string ReferenceForCard { get; }

            internal string CompanyName { get; }

            internal string Name { get; }

            internal string Name2 { get; }

            internal int? TaxTransactionID { get; }

            internal decimal? TransactionAmount { get; }

            /// <summary>
            /// Null for every event type except Spend, as set in the constructor.
            /// </summary>
            internal bool? IsCredit { get; }

            internal int? AccountId { get; }

            internal int? CategoryId { get; }

            internal int? ForeignCurrencyId { get; }

            internal int BusEventLineType { get; }

            internal decimal Amount { get; }

            internal decimal CalculatedTaxAmount { get; }

            internal bool IsCollected { get; }

            internal double Rate { get; }

            internal decimal TaxBasicAmount { get; }

            internal SimpleTaxBusinessEvent(
                int businessEventRecordID,
                int businessEventTypeID,
                DateTime dateOccurred,
                bool dateOccurredIs13Period,
                string description,
                string memo,
                int? cardId,
                string referenceForCard,
                string companyName,
                string name,
                string name2,
                int? taxTransactionID,
                decimal? transactionAmount,
                bool isCredit,
                int? accountId,
                int? categoryId,
                int? foreignCurrencyId,
                int busEventLineType,
                decimal amount,
                decimal calculatedTaxAmount,
                bool isCollected,
                double rate,
                decimal taxBasicAmount)
            {
                BusinessEventRecordID = businessEventRecordID;
                BusinessEventTypeID = businessEventTypeID;
                DateOccurred = dateOccurred;
                DateOccurredIs13Period = dateOccurredIs13Period;
                Description = description;
                Memo = memo;
                CardId = cardId;
                ReferenceForCard = referenceForCard;
                CompanyName = companyName;
                Name = name;
                Name2 = name2;
                TaxTransactionID = taxTransactionID;
                TransactionAmount = transactionAmount;
                AccountId = accountId;
                CategoryId = categoryId;
                ForeignCurrencyId = foreignCurrencyId;
                BusEventLineType = busEventLineType;
                Amount = amount;
                CalculatedTaxAmount = calculatedTaxAmount;
                IsCollected = isCollected;
                Rate = rate;
                TaxBasicAmount = taxBasicAmount;

                // IsCredit is stored only for Spend events, so for every other type it stays null
                // even though isCredit is always passed as a bool.
                if (businessEventTypeID == (int)BusinessEventOfType.Spend)
                {
                    IsCredit = isCredit;
                }
            }
        }
    }
}
