/*
 * Builds customer receivables reports: a per-card summary with prorated tax, an invoice-level
 * ageing detail, and an ageing or reconciliation detail that adds payment columns. Each detail
 * method opens a flat data context and reads company preferences. It builds per-card summaries
 * with GetCardSummaries and passes them through GetSummaryData. It then runs a SQL template whose
 * placeholders are filled by string.Format, lets SetItemPeriod place each invoice's amounts into
 * ageing periods, and pairs every invoice row with its card summary. GetReceivablesSummaryWithTax
 * consumes the summaries from GetReceivableAgeingSummary rather than querying invoices itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;

using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Utilities;
using SD.LLBLGen.Pro.ORMSupportClasses;

using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Services.Presentation.Core;
using static VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards.CardQueryExtensions;
using SD.LLBLGen.Pro.QuerySpec;
using SD.LLBLGen.Pro.QuerySpec.Adapter;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        private IAccountingProperties accountingProperties;

        private FiscalPeriod _fiscalPeriod;

        private List<SimpleItemBusinessEvent> ItemBusinessEventList_DateBefore;
        private List<SimpleItemBusinessEvent> ItemBusinessEventList_DateAfter;
        private List<SimpleActivityBusinessEvent> ActivityBusinessEventList_DateBefore;
        private List<SimpleActivityBusinessEvent> ActivityBusinessEventList_DateAfter;


        /// <summary>
        /// Collects the activities to exclude for the same date range first, then asks the context
        /// for customer card activities in that range with that exclusion dictionary; the result is
        /// keyed by an int id.
        /// </summary>
        private IDictionary<int, IAmount> GetCardActivities(IEFFlatPresentationContext context, DateTime fromDate,
            DateTime toDate)
        {
            IDictionary<int, IAmount> dctExcludeCardActivities =
                GetExcludeCardActivities(context, fromDate, toDate);
            return context.GetCardActivities(CardType.Customer, fromDate, toDate, false, dctExcludeCardActivities);
        }

        /// <summary>
        /// Get Receivables summary with Tax Amount Due
        /// </summary>
        /// <param name="asOfDate"></param>
        /// <returns></returns>
        [PLTransformation(PLTransformationComplexity.L, PLTransformationStatus.Done)]
        public IEnumerable<IRptReceivablesSummaryWithTax> GetReceivablesSummaryWithTax(DateTime asOfDate)
        {
            // One result row per card summary returned by GetReceivableAgeingSummary, in the order
            // that method yields them.
            List<RptReceivablesSummaryWithTax> lst = new List<RptReceivablesSummaryWithTax>();
            foreach (IRptReceivablesAgeingSummary receivableAgeingSummary in GetReceivableAgeingSummary(asOfDate, false,
                true))
            {
                // taxAmount is reset per card and accumulates over that card's invoice lines;
                // amountDue only holds the current line's balance.
                decimal taxAmount = 0;
                decimal amountDue = 0;

                foreach (IRptAgeingDetailInvoiceLines invoiceDetail in receivableAgeingSummary
                    .AgeingDetailInvoiceLines)
                {
                    amountDue = invoiceDetail.BalanceDue.ValueInLocalCurrency;
                    // Tax still owing on a line is prorated by the share of the invoice left
                    // unpaid, rounded to 2 places away from zero: original 110.00, tax 10.00,
                    // balance due 55.00 gives 55 / 110 * 10 = 5.00. A zero original amount adds 0,
                    // which avoids dividing by zero.
                    taxAmount += invoiceDetail.OriginalAmount.ValueInLocalCurrency != 0
                        ? Math.Round(amountDue / invoiceDetail.OriginalAmount.ValueInLocalCurrency *
                                     invoiceDetail.TaxAmount.ValueInLocalCurrency, 2, MidpointRounding.AwayFromZero)
                        : 0;
                }

                // Id and CardId are both taken from the summary's Id. The extra payment is taken
                // off the amount due in both local and foreign values, and its tax off the summed
                // tax; for example, due 500.00 with an extra payment of 50.00 gives 450.00.
                lst.Add(new RptReceivablesSummaryWithTax()
                {
                    Id = receivableAgeingSummary.Id,
                    CardId = receivableAgeingSummary.Id,
                    CardName = receivableAgeingSummary.CardName,
                    Identifiers = receivableAgeingSummary.Identifiers,
                    CustomList1 = receivableAgeingSummary.CustomList1,
                    CustomList2 = receivableAgeingSummary.CustomList2,
                    CustomList3 = receivableAgeingSummary.CustomList3,
                    TotalAmountDue = new AmountValue(receivableAgeingSummary.TotalAmountDue.ValueInLocalCurrency -
                                                     receivableAgeingSummary.ExtraPaymentAmount.ValueInLocalCurrency,
                        receivableAgeingSummary.TotalAmountDue.Value - receivableAgeingSummary.ExtraPaymentAmount.Value,
                        receivableAgeingSummary.ForeignCurrencyId),
                    TotalTaxAmount = taxAmount - receivableAgeingSummary.ExtraPaymentTaxAmount.ValueInLocalCurrency,
                    AccountBalance = receivableAgeingSummary.AccountBalance
                });
            }


            // Callers get a read-only list typed to the interface, so they cannot add or remove
            // rows.
            return lst.Cast<IRptReceivablesSummaryWithTax>().ToList().AsReadOnly();
        }

        /// <summary>
        /// Get detail of ReceivableAgeingDetail Report
        /// </summary>
        /// <param name="asOfDate"></param>
        /// <param name="useInvoiceTerms"></param>
        /// <param name="reconciliationReport"></param>
        /// <param name="include0Balances"></param>
        /// <param name="cardIdList"></param>
        /// <returns></returns>
        [PLTransformation(PLTransformationComplexity.L, PLTransformationStatus.Done)]
        public IEnumerable<IRptReceivablesAgeingDetail> GetReceivableAgeingDetail(DateTime asOfDate,
            bool useInvoiceTerms,
            bool reconciliationReport, bool include0Balances, IEnumerable<int> cardIdList = null)
        {
            // One row per invoice line that survives the filters below, in the order the query
            // returns invoices.
            List<RptReceivablesAgeingDetail> receivables = new List<RptReceivablesAgeingDetail>();
            using (var context = CreateEFFlatDataContext())
            {
                ICompanyPreferencesService preferencesService =
                    CompanyFile.Application.CreateService<ICompanyPreferencesService>(CompanyFile);
                // The cast to IIntCompanyPreferences throws InvalidCastException if the service
                // returns another implementation; the preferences feed both GetSummaryData and
                // SetItemPeriod.
                var preferences = (IIntCompanyPreferences)preferencesService.GetPreferences();

                // Summaries must exist before invoices are read, because each invoice is attached
                // to its card's summary and invoices with no matching summary are dropped.
                List<RptReceivablesAgeingSummary> cardSummaries = GetCardSummaries(context, reconciliationReport, useInvoiceTerms,
                    asOfDate, include0Balances);

                // Runs with the same date and flags as the query below, before any invoice line is
                // attached to the summaries.
                GetSummaryData(context, asOfDate, preferences, useInvoiceTerms, cardSummaries, include0Balances, reconciliationReport);

                // SQL fragments are appended here and substituted into the template's placeholder;
                // an empty string adds no extra filter.
                var condition = string.Empty;
                var conn = CompanyFile.Connection;
                var sqlEmbedded = SqlEmbeddedQueries.Init(conn);
                // Without include0Balances, invoices whose applied-amount calculation is zero are
                // filtered in SQL.
                if (!include0Balances)
                    condition += sqlEmbedded.And_Cached_Applied_Amount_Calculation_Not_Zero;

                // The card id filter is added only when a list is given and its count differs from
                // the number of summaries. With 3 summaries and 3 ids no filter is added, on the
                // basis that the summaries already cover those cards. The list is enumerated twice
                // and turned into an IN list by StringUtility.ConvertToString.
                if (cardIdList != null && (cardSummaries.Count != cardIdList.Count()))
                    condition += string.Format(sqlEmbedded.And_BCardId_In,StringUtility.ConvertToString(cardIdList));

                var ageingDetailQuery = string.Format(SqlQueries.Init(conn).SaleReportsRepository_ReceivablesAgeingDetail,condition);
                List<AgeingDetailInvoice> invoiceList
                    = context.ExecuteQuery<AgeingDetailInvoice>(ageingDetailQuery, null).ToList();
                // SetItemPeriod sets each invoice's Period1 to Period4 values, so it must run
                // before those values are copied into the report lines below.
                invoiceList.ForEach(item =>
                {
                    SetItemPeriod(useInvoiceTerms, item, reconciliationReport, asOfDate, preferences);
                });
                // Distinct sale ids let freight be fetched in one call, once per sale, even when a
                // sale appears on several rows.
                var invoices = invoiceList.Select(x => x.SaleEventId).Distinct().ToList();
                var freightData = GetFreightAmount(context, invoices);

                foreach (var invoice in invoiceList)
                {
                    // A linear search over the summaries for each invoice; the first summary with
                    // a matching CardId wins.
                    RptReceivablesAgeingSummary cardSummary =
                        cardSummaries
                            .FirstOrDefault(s => s.CardId == invoice.CardId);
                    if (cardSummary == null)
                        continue;
                    //Exclude the Zero balances in report
                    if (reconciliationReport && !include0Balances && (invoice.BalanceDue == 0))
                        continue;
                    // A sale with no freight entry gets zero local and foreign freight instead of
                    // failing the lookup.
                    var freightAmount = freightData.GetValueOr(invoice.SaleEventId, (Amount: 0m, AmountForeign: 0m));
                    // Every amount carries the card's foreign currency id. A missing due date
                    // becomes default(DateTime). Terms text is built from the invoice's own term
                    // columns only when TermsId has a value; otherwise it is empty.
                    RptAgeingDetailInvoiceLines invoiceLine = new RptAgeingDetailInvoiceLines()
                    {
                        Applied = new AmountValue(invoice.Applied, invoice.AppliedForeign, cardSummary.ForeignCurrencyId),
                        BalanceDue = new AmountValue(invoice.BalanceDue, invoice.BalanceDueForeign,
                            cardSummary.ForeignCurrencyId),
                        Category = invoice.Category,
                        Date = invoice.DateOccurred,
                        DueDate = invoice.DueDate.GetValueOrDefault(),
                        Id = invoice.SaleEventId,
                        OriginalAmount = new AmountValue(invoice.OriginalAmount, invoice.OriginalAmountForeign,
                            cardSummary.ForeignCurrencyId),
                        TaxAmount = new AmountValue(invoice.TaxAmount, invoice.TaxAmountForeign, cardSummary.ForeignCurrencyId),
                        FreightAmount = new AmountValue(freightAmount.Amount, freightAmount.AmountForeign, cardSummary.ForeignCurrencyId),
                        PromisedDate = invoice.PromisedDate,
                        ReferenceForCard = invoice.ReferenceForCard,
                        Period1 = new AmountValue(invoice.Period1, invoice.Period1Foreign, cardSummary.ForeignCurrencyId),
                        Period2 = new AmountValue(invoice.Period2, invoice.Period2Foreign, cardSummary.ForeignCurrencyId),
                        Period3 = new AmountValue(invoice.Period3, invoice.Period3Foreign, cardSummary.ForeignCurrencyId),
                        Period4 = new AmountValue(invoice.Period4, invoice.Period4Foreign, cardSummary.ForeignCurrencyId),
                        Salesperson = invoice.Salesperson,
                        Invoice = invoice.Description,
                        InvoiceTerms = invoice.TermsId.HasValue ? GetTermDescription(invoice.TermPaymentType, invoice.NumberOfDaysForDiscount, invoice.NumberOfDaysForBalanceDue, invoice.DiscountForEarlyPayment, invoice.ChargeForLatePayment) : string.Empty
                    };


                    // The summary object is shared by every detail row for its card, so it ends up
                    // holding all of that card's lines.
                    cardSummary.AgeingDetailInvoiceLinesList.Add(invoiceLine);

                    // TotalAmountDue for the row is the sum of the four period values, in both
                    // local and foreign amounts; periods of 0, 120, 30 and 0 give 150. OverdueDate
                    // is always the asOfDate passed in.
                    receivables.Add(new RptReceivablesAgeingDetail()
                    {
                        Id = invoiceLine.Id,
                        CardId = cardSummary.CardId,
                        CardName = cardSummary.CardName,
                        Identifiers = cardSummary.Identifiers,
                        CustomList1 = cardSummary.CustomList1,
                        CustomList2 = cardSummary.CustomList2,
                        CustomList3 = cardSummary.CustomList3,
                        TotalAmountDue =
                            new AmountValue(
                                (invoiceLine.Period1.ValueInLocalCurrency + invoiceLine.Period2.ValueInLocalCurrency +
                                 invoiceLine.Period3.ValueInLocalCurrency + invoiceLine.Period4.ValueInLocalCurrency),
                                (invoiceLine.Period1.Value + invoiceLine.Period2.Value +
                                 invoiceLine.Period3.Value + invoiceLine.Period4.Value),
                                cardSummary.ForeignCurrencyId),
                        AccountBalance = cardSummary.AccountBalance,
                        OverdueDate = asOfDate,
                        Summary = cardSummary,
                        AgeingDetailInvoiceLines = invoiceLine,
                        Currency = cardSummary.Currency
                    });
                }
            }
            // Returns a new list copy of the accumulated rows.
            return receivables.ToList();
        }
        /// <summary>
        /// Get detail of Aging Detail Report
        /// </summary>
        /// <param name="asOfDate"></param>
        /// <param name="useInvoiceTerms"></param>
        /// <param name="reconciliationReport"></param>
        /// <param name="include0Balances"></param>
        /// <returns></returns>
        [PLTransformation(PLTransformationComplexity.L, PLTransformationStatus.Done)]
        public IEnumerable<IRptReceivablesAgeingDetail> GetAgeingDetail(DateTime asOfDate, 
            bool useInvoiceTerms,
            bool reconciliationReport,bool include0Balances)
        {
            List<RptReceivablesAgeingDetail> receivables;
            using (var context = CreateEFFlatDataContext())
            {
                ICompanyPreferencesService preferencesService =
                    CompanyFile.Application.CreateService<ICompanyPreferencesService>(CompanyFile);
                var preferences = (IIntCompanyPreferences)preferencesService.GetPreferences();

                IIntDefaultAccountSettingsService settingsService = CompanyFile.DefaultAccountSettingsService;
                // Takes the first default account setting of the account-rounding type and uses
                // its account id, or 0 when it has none; the id is used only by the reconciliation
                // query.
                IDefaultAccountSetting defaultAccountSetting = settingsService.GetDefaultAccounts().Where(x => x.SettingType == DefaultAccountSettingType.AccountRounding).FirstOrDefault();
                int  roundingAccountId = defaultAccountSetting.AccountId.HasValue ? defaultAccountSetting.AccountId.Value : 0;
                receivables = new List<RptReceivablesAgeingDetail>();
                // As in GetReceivableAgeingDetail, summaries come first so that each invoice can
                // be matched to its card.
                List<RptReceivablesAgeingSummary> cardSummaries
                  = GetCardSummaries(context, reconciliationReport, useInvoiceTerms, asOfDate, include0Balances);

                GetSummaryData(context, asOfDate, preferences, useInvoiceTerms, cardSummaries, include0Balances, reconciliationReport);

                var conditions = string.Empty;
                SqlQueries query = SqlQueries.Init(CompanyFile.Connection);
                var sqlEmbedded = SqlEmbeddedQueries.Init(CompanyFile.Connection);
                // The SQL zero-amount filter applies only outside reconciliation mode. In
                // reconciliation mode, zero balances are instead skipped row by row in the loop
                // when include0Balances is false, so conditions is always empty there.
                if (!include0Balances && !reconciliationReport)
                    conditions = sqlEmbedded.And_B_Amount_Calculation_Not_Zero;

                // Default ageing query with the optional filter in its placeholder.
                var sqlQuery = string.Format(query.SaleReportsRepository_AgeingDetail, conditions);

                if (reconciliationReport)
                {
                    // The as-of date is formatted as four-digit year, month and day before being
                    // placed in the below-date fragment.
                    var belowDate = string.Format(sqlEmbedded.Below_Arg, asOfDate.ToString("yyyy-MM-dd"));
                    // Reconciliation mode replaces the ageing query with a different template that
                    // takes three arguments: the conditions, the below-date fragment and the
                    // rounding account id.
                    sqlQuery = string.Format(query.SaleReportsRepository_ReconciliationDetail, conditions, belowDate, roundingAccountId.ToString());
                }

                List<AgeingDetailInvoice> invoiceList = context.ExecuteQuery<AgeingDetailInvoice>
                  (sqlQuery, null).ToList();

                // Period values have to be set before the report lines copy them.
                invoiceList.ForEach(item =>
                {
                    SetItemPeriod(useInvoiceTerms, item,
                        reconciliationReport, asOfDate, preferences);
                });

                // One freight lookup covers all distinct sales in the result.
                var invoices = invoiceList.Select(x => x.SaleEventId).Distinct().ToList();
                var freightData = GetFreightAmount(context, invoices);

                foreach (var invoice in invoiceList)
                {
                    // Invoices for cards with no summary are skipped, as in
                    // GetReceivableAgeingDetail.
                    RptReceivablesAgeingSummary cardSummary = cardSummaries
                        .FirstOrDefault(s => s.CardId == invoice.CardId);
                    if (cardSummary == null)
                        continue;
                    //Exclude the Zero balances in report
                    if (reconciliationReport && !include0Balances && (invoice.BalanceDue == 0))
                        continue;
                    // Defaults to zero freight when the sale has no entry.
                    var freightAmount = freightData.GetValueOr(invoice.SaleEventId, (Amount: 0m, AmountForeign: 0m));
                    // Besides the shared columns, this version fills the payment columns. Credits
                    // applied are returns plus refunds, negated when the invoice's original amount
                    // is negative so that they match its sign: an original amount of -200 with
                    // returns of 20 and refunds of 5 gives -25.
                    RptAgeingDetailInvoiceLines invoiceLine = new RptAgeingDetailInvoiceLines()
                    {
                        Applied = new AmountValue(invoice.Applied, invoice.AppliedForeign, cardSummary.ForeignCurrencyId),
                        BalanceDue = new AmountValue(invoice.BalanceDue, invoice.BalanceDueForeign,
                            cardSummary.ForeignCurrencyId),
                        Category = invoice.Category,
                        Date = invoice.DateOccurred,
                        DueDate = invoice.DueDate.GetValueOrDefault(),
                        Id = invoice.SaleEventId,
                        OriginalAmount = new AmountValue(invoice.OriginalAmount, invoice.OriginalAmountForeign,
                            cardSummary.ForeignCurrencyId),
                        TaxAmount = new AmountValue(invoice.TaxAmount, invoice.TaxAmountForeign, cardSummary.ForeignCurrencyId),
                        FreightAmount = new AmountValue(freightAmount.Amount, freightAmount.AmountForeign, cardSummary.ForeignCurrencyId),
                        PromisedDate = invoice.PromisedDate,
                        ReferenceForCard = invoice.ReferenceForCard,
                        Period1 = new AmountValue(invoice.Period1, invoice.Period1Foreign, cardSummary.ForeignCurrencyId),
                        Period2 = new AmountValue(invoice.Period2, invoice.Period2Foreign, cardSummary.ForeignCurrencyId),
                        Period3 = new AmountValue(invoice.Period3, invoice.Period3Foreign, cardSummary.ForeignCurrencyId),
                        Period4 = new AmountValue(invoice.Period4, invoice.Period4Foreign, cardSummary.ForeignCurrencyId),
                        PaymentReceivedPayment = new AmountValue(invoice.PaymentAmount, invoice.PaymentAmountForeign,
                            cardSummary.ForeignCurrencyId),
                        PaymentCreditsApplied = invoice.OriginalAmount >= 0
                            ? new AmountValue(invoice.SaleReturns + invoice.Refunds, invoice.SaleReturnsForeign + invoice.RefundsForeign,
                                cardSummary.ForeignCurrencyId)
                            : new AmountValue(-(invoice.SaleReturns + invoice.Refunds),
                                -(invoice.SaleReturnsForeign + invoice.RefundsForeign),
                                cardSummary.ForeignCurrencyId),
                        PaymentDiscountsApplied = new AmountValue(invoice.DiscountAmount, invoice.DiscountAmountForeign,
                            cardSummary.ForeignCurrencyId),
                        PaymentAllTypes = new AmountValue(invoice.PaymentApplied,
                            invoice.PaymentAppliedForeign,
                            cardSummary.ForeignCurrencyId),
                        Salesperson = invoice.Salesperson,
                        Invoice = invoice.Description,
                    };

                    // Terms text comes from RepositoryHelper using the terms id, card id and card
                    // type, rather than from the invoice's own term columns as in
                    // GetReceivableAgeingDetail.
                    invoiceLine.InvoiceTerms = null != invoice.TermsId ? RepositoryHelper.GetTermsDescription(context, invoice.TermsId, invoice.CardId, (CardType)invoice.CardType) : string.Empty;
                    // Union builds a new list with the new line appended and drops any line equal
                    // to one already present, so the card's list is reallocated for each invoice.
                    cardSummary.AgeingDetailInvoiceLines =
                        cardSummary.AgeingDetailInvoiceLines.Union<IRptAgeingDetailInvoiceLines>(new List<IRptAgeingDetailInvoiceLines>() { invoiceLine }).ToList();
                }

                // Rows are emitted only after every invoice has been attached. Output is therefore
                // grouped by card in summary order, and a card with no lines yields no rows.
                cardSummaries.ForEach(card =>
                {
                    foreach (var invoiceLine in card.AgeingDetailInvoiceLines)
                    {
                        // Each row reuses the card summary and computes TotalAmountDue as the sum
                        // of the line's four period values.
                        receivables.Add(new RptReceivablesAgeingDetail()
                        {
                            Id = invoiceLine.Id,
                            CardId = card.CardId,
                            CardName = card.CardName,
                            Identifiers = card.Identifiers,
                            CustomList1 = card.CustomList1,
                            CustomList2 = card.CustomList2,
                            CustomList3 = card.CustomList3,
                            TotalAmountDue =
                                new AmountValue(
                                    (invoiceLine.Period1.ValueInLocalCurrency + invoiceLine.Period2.ValueInLocalCurrency +
                                     invoiceLine.Period3.ValueInLocalCurrency + invoiceLine.Period4.ValueInLocalCurrency),
                                    (invoiceLine.Period1.Value + invoiceLine.Period2.Value +
                                     invoiceLine.Period3.Value + invoiceLine.Period4.Value),
                                    card.ForeignCurrencyId),
                            AccountBalance = card.AccountBalance,
                            OverdueDate = asOfDate,
                            Summary = card,
                            AgeingDetailInvoiceLines = invoiceLine,
                            Currency = card.Currency
                        });
                    }
                });
            }
            // Returns a copy of the rows built from every line held by the summaries.
            return receivables.ToList();
        }
    }
}
