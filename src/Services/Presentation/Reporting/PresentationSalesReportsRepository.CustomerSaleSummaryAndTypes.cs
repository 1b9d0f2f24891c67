/*
 * Builds the customer sale summary report and declares the row and helper types used by the sales,
 * receivables, key record and notional reporting code. GetCustomerSaleSummary picks one or more
 * sources (invoices, orders, quotes) from the requested status and merges their rows into one
 * list. Within the same data context it then joins each card to its tags and writes the joined tag
 * text onto each row's card and salesperson. Once the context is closed, it numbers the rows. The
 * remaining nested classes are mostly plain carriers, apart from DescriptionsForCard, which splits
 * a pipe-delimited string into its date, identifier and record id.
 */
using VALNEVIK.Huxley.API.Presentation.PresentationEntities;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Data.SqlClient;
using System.Data;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        #region Sales

        /// <summary>
        /// Status decides which sources contribute. All draws on all three; Good, Invoice, Open and
        /// Closed use only the invoice source; Order and Quote each use only their own source. Any
        /// other status returns an empty sequence, although the tag lookup still runs against the
        /// database.
        /// </summary>
        [PLTransformation(PLTransformationComplexity.XL, PLTransformationStatus.Done, null)]
        internal IEnumerable<IRptCustomerSaleSummary> GetCustomerSaleSummary(DateTime fromDate, DateTime toDate, SaleReportStatus status)
        {
            var result = new List<RptCustomerSaleSummary>();

            // The context is disposed when the using block ends. AddRange enumerates each source's
            // rows inside the block, so every query has finished before disposal.
            using (IEFFlatPresentationContext dataContext = this.CreateEFFlatDataContext())
            {
                // The local currency is read once and passed to each source, so all rows share the
                // same currency object.
                RptCurrency currency = CompanySettingsHelper.GetLocalCurrency(dataContext);

                // Only the invoice source receives the status, so it can filter on Good, Invoice,
                // Open or Closed. The order and quote sources ignore it.
                if (status == SaleReportStatus.All || status == SaleReportStatus.Good || status == SaleReportStatus.Invoice
                    || status == SaleReportStatus.Open || status == SaleReportStatus.Closed)
                {
                    // Invoice summary info
                    result.AddRange(GetCustomerSaleSummary_FromSaleEvent(dataContext, fromDate, toDate, status, currency));
                }
                if (status == SaleReportStatus.All || status == SaleReportStatus.Order)
                {
                    // Order summary info
                    result.AddRange(GetCustomerSaleSummary_FromSaleOrderEvent(dataContext, fromDate, toDate, currency));
                }
                if (status == SaleReportStatus.All || status == SaleReportStatus.Quote)
                {
                    // Quote Summary info
                    result.AddRange(GetCustomerSaleSummary_FromSaleQuoteEvent(dataContext, fromDate, toDate, currency));
                }

                // Tag rows are sorted by tag text before the results are materialised and grouped.
                // GroupBy keeps that order, so each card's tags stay alphabetical. For example, a
                // card tagged B and A maps to the sequence A, B.
                var cardtags = dataContext.GetTable<PFCardTagMapping>().Join(dataContext.GetTable<PFTag>(), m => m.TagId, t => t.RecordID, (m, t) => new { CardId = m.CardId, TagDesc = t.Tag1 }).OrderBy(t => t.TagDesc).ToList().GroupBy(g => g.CardId).ToDictionary(k => k.Key, v => from s in v select s.TagDesc);
                // Tags are concatenated with no separator, so the tags A and B become "AB". A null
                // id falls back to card 0 through GetValueOrDefault. A card with no tags gets null
                // rather than an empty string.
                Func<int?, string> GetCardTags = (id) => { IEnumerable<string> tags; if (cardtags.TryGetValue(id.GetValueOrDefault(), out tags)) return String.Join(string.Empty, tags); else return null; };
                // The casts require Card and SalePerson to be RptCardSummary instances. Any other
                // type throws InvalidCastException.
                result.ForEach(s => ((RptCardSummary)s.Card).Identifier = GetCardTags(s.CardId));
                result.ForEach(s => ((RptCardSummary)s.SalePerson).Identifier = GetCardTags(s.SalePersonId));

            }

            // Ids are assigned after all sources are merged, counting from 1 in list order:
            // invoices, then orders, then quotes. Three invoice rows and two order rows get ids 1
            // to 5.
            int id2 = 1;
            foreach (RptCustomerSaleSummary sum in result)
            {
                sum.Id = id2++;
            }
            return result.Cast<IRptCustomerSaleSummary>();
        }

        /// <summary>
        /// Returns an unexecuted query over cards with custom field values, custom list values and
        /// each value's owning custom list eagerly loaded. ThenInclude chains from
        /// CardCustomListValue. The caller's context must still be open when the query is
        /// enumerated.
        /// </summary>
        internal static IQueryable<PFCard> qca(IEFFlatPresentationContext dataContext)
        {

            return dataContext.GetTable<PFCard>()
                    .Include(c => c.CardCustomFieldValue).Include(c => c.CardCustomListValue)
                    .ThenInclude(cclv => cclv.CustomListValue.CustomList);


        }

        #endregion Sales

        #region Accounts Recievables

        /// <summary>
        /// An invoice row for receivables ageing. It implements IAgedItem through its public
        /// members, and each local amount has a nullable Foreign counterpart. Period1 to Period4
        /// hold the amount placed in each ageing bucket.
        /// </summary>
        internal class AgeingDetailInvoice : IAgedItem
        {
            public int RecordId { get; set; }
            public int SaleEventId { get; set; }
            internal int? SourceSaleOrderId { get; set; }
            internal int CardId { get; set; }
            internal short CardType { get; set; }
            internal string Description { get; set; }
            public DateTime DateOccurred { get; set; }
            public decimal BalanceDue { get; set; }
            internal string ReferenceForCard { get; set; }
            internal decimal OriginalAmount { get; set; }
            internal decimal TaxAmount { get; set; }
            internal decimal Applied { get; set; }
            public DateTime? DueDate { get; set; }
            internal DateTime? PromisedDate { get; set; }
            internal string Category { get; set; }
            internal int? SalesPersonId { get; set; }
            internal int? TermsId { get; set; }
            public decimal Period1 { get; set; }
            public decimal Period2 { get; set; }
            public decimal Period3 { get; set; }
            public decimal Period4 { get; set; }
            internal decimal PaymentAmount { get; set; }
            internal decimal DiscountAmount { get; set; }
            internal decimal SaleReturns { get; set; }
            internal decimal AllocatedAmount { get; set; }
            internal decimal Refunds { get; set; }
            internal decimal? FreightAmount { get; set; }
            internal string Salesperson { get; set; }
            internal string TermDescription { get; set; }
            internal decimal SaleOrders { get; set; }
            internal decimal ExtraPayment { get; set; }
            internal decimal PaymentApplied { get; set; }

            /// <summary>
            /// The foreign-currency mirrors are nullable, unlike their local counterparts, so
            /// readers must handle null.
            /// </summary>
            public decimal? BalanceDueForeign { get; set; }
            internal decimal? OriginalAmountForeign { get; set; }
            internal decimal? TaxAmountForeign { get; set; }
            internal decimal? AppliedForeign { get; set; }
            public decimal? Period1Foreign { get; set; }
            public decimal? Period2Foreign { get; set; }
            public decimal? Period3Foreign { get; set; }
            public decimal? Period4Foreign { get; set; }
            internal decimal? PaymentAmountForeign { get; set; }
            internal decimal? DiscountAmountForeign { get; set; }
            internal decimal? SaleReturnsForeign { get; set; }
            internal decimal? AllocatedAmountForeign { get; set; }
            internal decimal? RefundsForeign { get; set; }
            internal decimal? FreightAmountForeign { get; set; }
            internal decimal? SaleOrdersForeign { get; set; }
            internal decimal? ExtraPaymentForeign { get; set; }
            internal decimal? PaymentAppliedForeign { get; set; }

            /// <summary>
            /// Holds the raw terms payment type. TermPaymentType is read from this value.
            /// </summary>
            internal int TermPaymentTypeInt { get; set; }

            /// <summary>
            /// The setter discards its value, so the payment type can only be changed through
            /// TermPaymentTypeInt.
            /// </summary>
            internal TermsPaymentType TermPaymentType { get { return (TermsPaymentType)TermPaymentTypeInt; } set { } }

            internal int NumberOfDaysForDiscount { get; set; }
            internal int NumberOfDaysForBalanceDue { get; set; }
            internal double DiscountForEarlyPayment { get; set; }
            internal double ChargeForLatePayment { get; set; }
        }

        /// <summary>
        /// One balance for a card in one period, with optional due and occurrence dates and a
        /// nullable foreign amount.
        /// </summary>
        internal class BalancesForPeriod
        {
            internal DateTime? DueDate { get; set; }
            internal DateTime? DateOccurred { get; set; }
            internal decimal PeriodBalance { get; set; }
            internal decimal? PeriodBalanceForeign { get; set; }
            internal int CardId { get; set; }
        }

        #endregion Accounts Recievables

        #region Key Records

        /// <summary>
        /// Setting LatestInfo is the only way the Last* values get filled. The string is split on
        /// '|': the first part is read as a yyyyMMdd date, the last part as the record id, and the
        /// parts in between form the identifier. For "D|X|Y|7", where D is eight yyyyMMdd digits,
        /// the identifier comes from X and Y and the record id is 7.
        /// </summary>
        internal class DescriptionsForCard
        {
            private string _lastestInfo;

            internal string LatestInfo
            {
                get { return _lastestInfo; }
                set
                {
                    _lastestInfo = value;
                    // A null value throws NullReferenceException here, after the backing field has
                    // already been set.
                    var components = value.Split('|');
                    // The result of TryParseExact is ignored. An unparseable first part leaves the
                    // date at DateTime.MinValue.
                    DateTime.TryParseExact(components[0], "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out _lastDateOccurred);
                    // A non-numeric last part makes Convert.ToInt32 throw FormatException. A value
                    // with no '|' uses the same part as both date and record id.
                    _lastRecordId = Convert.ToInt32(components[components.Length - 1]);
                    // With exactly two parts, Take(Length - 2) selects nothing, so ConvertToString
                    // receives an empty sequence.
                    _lastIdentifier = components.Skip(1).Take(components.Length - 2).ConvertToString("|");
                }
            }

            private DateTime _lastDateOccurred;
            /// <summary>
            /// Empty setters mean assignments to these Last* properties are silently ignored.
            /// </summary>
            internal DateTime LastDateOccurred { get { return _lastDateOccurred; } set { } }

            private string _lastIdentifier;
            internal string LastIdentifier { get { return _lastIdentifier; } set { } }

            private int _lastRecordId;
            internal int LastRecordId { get { return _lastRecordId; } set { } }

            internal int Type { get; set; }
            internal int CardId { get; set; }
        }

        /// <summary>
        /// Card details used while building key records. Addresses are keyed by an int per card
        /// address.
        /// </summary>
        private class CardInfo
        {
            public int CardType { get; set; }
            public string CardIdentifier { get; set; }
            public string Name { get; set; }
            public string Name2 { get; set; }
            public string CompanyName { get; set; }
            public bool IsIndividual { get; set; }
            public bool IsVisible { get; set; }
            public string Notes { get; set; }
            public int? ForeignCurrencyId { get; set; }

            /// <summary>
            /// Each key maps to a single RptAddresses, so two addresses under the same key cannot
            /// both be held.
            /// </summary>
            public Dictionary<int, RptAddresses> Addresses { get; set; }
        }

        #endregion Key Records

        #region Notional Reporting

        /// <summary>
        /// Simple summary class for performing analysis
        /// </summary>
        internal class SimpleItemBusinessEvent
        {
            /// <summary>
            /// Every value except InventoryTransactions is fixed at construction by private
            /// setters.
            /// </summary>
            internal SimpleItemBusinessEvent(int businessEventRecordID, decimal? amount, decimal? unitAmount, decimal? unitAmountInclusive, decimal? unitCount, int? itemId)
            {
                this.BusinessEventRecordID = businessEventRecordID;
                this.Amount = amount;
                this.UnitAmount = unitAmount;
                this.UnitAmountInclusive = unitAmountInclusive;
                this.UnitCount = unitCount;
                this.ItemId = itemId;
            }

            internal int BusinessEventRecordID { get; private set; }

            internal decimal? Amount { get; private set; }

            internal decimal? UnitAmount { get; private set; }

            internal decimal? UnitAmountInclusive { get; private set; }

            internal decimal? UnitCount { get; private set; }

            internal int? ItemId { get; private set; }

            /// <summary>
            /// Defaults to an empty sequence, so a newly created event can be enumerated without a
            /// null check.
            /// </summary>
            internal IEnumerable<InventoryTransaction> InventoryTransactions { get; set; } = Enumerable.Empty<InventoryTransaction>();

            /// <summary>
            /// One inventory movement for an item. The business event id is optional, and Quantity
            /// is a double while UnitAmount is a decimal, so combining them needs a conversion.
            /// </summary>
            internal class InventoryTransaction
            {
                public InventoryTransaction(int? businessEventId, int itemId, decimal unitAmount, double quantity)
                {
                    this.BusinessEventId = businessEventId;
                    this.ItemId = itemId;
                    this.UnitAmount = unitAmount;
                    this.Quantity = quantity;
                }
                internal int? BusinessEventId { get; private set; }
                internal int ItemId { get; private set; }

                public decimal UnitAmount { get; private set; }

                public double Quantity { get; private set; }
            }
        }

        /// <summary>
        /// Simple summary class for performing analysis
        /// </summary>
        internal class SimpleActivityBusinessEvent
        {
            /// <summary>
            /// Unlike the item variant, this one carries cost of sales. In the parameter list
            /// costOfSales comes before activityId, so positional callers must keep that order.
            /// </summary>
            internal SimpleActivityBusinessEvent(int businessEventRecordID, decimal? amount, decimal? unitAmount, decimal? unitAmountInclusive, decimal? unitCount, decimal? costOfSales, int? activityId)
            {
                this.BusinessEventRecordID = businessEventRecordID;
                this.Amount = amount;
                this.UnitAmount = unitAmount;
                this.UnitAmountInclusive = unitAmountInclusive;
                this.UnitCount = unitCount;
                this.CostOfSales = costOfSales;
                this.ActivityId = activityId;
            }

            internal int BusinessEventRecordID { get; private set; }

            internal decimal? Amount { get; private set; }

            internal decimal? UnitAmount { get; private set; }

            internal decimal? UnitAmountInclusive { get; private set; }

            internal decimal? UnitCount { get; private set; }

            internal int? ActivityId { get; private set; }

            internal decimal? CostOfSales { get; private set; }
        }

        #endregion Notional Reporting
    }
}
