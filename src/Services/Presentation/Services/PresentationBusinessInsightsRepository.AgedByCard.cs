/*
 * Builds ageing breakdowns for business insights. The obsolete receivables method sums every
 * outstanding sale into four age bands with one aggregate query. The supplier and customer methods
 * fetch aged transactions through a PresentationCardFileRepository and pass them to
 * GetAgedSummariesByCard with the matching card type. GetDueDate works out a due date from a
 * transaction date and a term's payment type.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
    {
        [Obsolete("Does not apply result filtering by Ageing setting from Preference and Ageing Method")]
        internal IEnumerable<IBusinessInsightsAgedReceivableSummary> GetAgedReceivables(DateTime fromDate)
        {
            // The context is disposed when the using block ends, so the query has to be run by
            // SingleOrDefault inside it.
            using (IEFPresentationContext db = this.CreateEFDataContext())
            {
                // Keeps only sales with an open balance (amount plus tax minus applied amount), so
                // fully settled sales add nothing to any band.
                var query = db.GetTable<PBusinessEvent>().OfType<PSaleEvent>()
                    .Where(sale => ((sale.CachedTaxAmount + sale.CachedAmount) - sale.AppliedAmount) != 0);

                // Grouping every row under the constant key 1 makes at most one group, so the four
                // sums come back as one row. Each band is measured back from fromDate by
                // DateOccurred. A sale 45 days before fromDate is older than fromDate minus 30 but
                // not older than fromDate minus 60, so it lands in 31-60. Sales dated after
                // fromDate count as 0-30 because that band has no upper bound.
                var balance = query.GroupBy(sale => 1, sales => new
                {
                    sales.DateOccurred,
                    sales.CachedAmount,
                    sales.CachedTaxAmount,
                    sales.AppliedAmount
                }).Select(sales => new
                {
                    Value0_30 = sales.Sum(p =>
                        (p.DateOccurred >= fromDate.AddDays(-30) ?
                            (p.CachedAmount + p.CachedTaxAmount) - p.AppliedAmount : 0)),
                    Value31_60 = sales.Sum(p =>
                        ((p.DateOccurred < fromDate.AddDays(-30) && p.DateOccurred >= fromDate.AddDays(-60) ?
                            (p.CachedAmount + p.CachedTaxAmount) - p.AppliedAmount : 0))),
                    Value61_90 = sales.Sum(p =>
                        ((p.DateOccurred < fromDate.AddDays(-60) && p.DateOccurred >= fromDate.AddDays(-90) ?
                            (p.CachedAmount + p.CachedTaxAmount) - p.AppliedAmount : 0))),
                    ValueOver90 = sales.Sum(p => (p.DateOccurred < fromDate.AddDays(-90) ?
                            (p.CachedAmount + p.CachedTaxAmount) - p.AppliedAmount : 0))
                }).SingleOrDefault();

                // With no open sales there is no group, so SingleOrDefault returns null rather
                // than a row of zeros.
                if (balance == null)
                {
                    // Callers get an empty sequence, not four zero-valued bands.
                    return Enumerable.Empty<BusinessInsightsAgedReceivableSummary>();
                }

                // The bands are listed youngest first, and their labels match the date ranges
                // summed above.
                IEnumerable<BusinessInsightsAgedReceivableSummary> result = new[]
                {
                    new BusinessInsightsAgedReceivableSummary
                    {
                        Description = "0-30",
                        Value = balance.Value0_30
                    },
                    new BusinessInsightsAgedReceivableSummary
                    {
                        Description = "31-60",
                        Value = balance.Value31_60
                    },
                    new BusinessInsightsAgedReceivableSummary
                    {
                        Description = "61-90",
                        Value = balance.Value61_90
                    },
                    new BusinessInsightsAgedReceivableSummary
                    {
                        Description = " Over 90",
                        Value = balance.ValueOver90
                    }
                };

                return result;
            }
        }

        public IEnumerable<IBusinessInsightsAgedPayableBySupplierSummary> GetAgedPayablesBySupplier(
            bool isUseTransactionTerms, DateTime asOfDate, IIntCompanyPreferences preferences)
        {
            // The card file repository is built over this repository's CompanyFile, so the
            // transactions come from the same company data.
            var presentationCardFileRepository = new PresentationCardFileRepository(this.CompanyFile);

            IEnumerable<VALNEVIK.Huxley.API.Presentation.PresentationEntities.IAgedBillItem> agedPayablesTransactions =
                presentationCardFileRepository.GetAgedPayableTransactions(asOfDate, isUseTransactionTerms,
                    preferences);

            // CardType.Supplier picks the supplier grouping, and the same terms flag, date and
            // preferences that produced the transactions are passed along.
            return this
                .GetAgedSummariesByCard<BusinessInsightsAgedPayableBySupplierSummary>(
                    CardType.Supplier,
                    isUseTransactionTerms,
                    asOfDate,
                    preferences,
                    agedPayablesTransactions);
        }

        public IEnumerable<IBusinessInsightsAgedReceivableByCustomerSummary> GetAgedReceivablesByCustomer(
            bool isUseTransactionTerms, DateTime asOfDate, IIntCompanyPreferences preferences)
        {
            // This mirrors GetAgedPayablesBySupplier but uses receivable transactions and
            // CardType.Customer.
            var presentationCardFileRepository = new PresentationCardFileRepository(this.CompanyFile);

            IEnumerable<VALNEVIK.Huxley.API.Presentation.PresentationEntities.IAgedInvoiceItem> agedReceivablesTransactions =
                presentationCardFileRepository.GetAgedReceivableTransactions(asOfDate, isUseTransactionTerms, preferences);

            return this
                .GetAgedSummariesByCard<BusinessInsightsAgedReceivableByCustomerSummary>(
                    CardType.Customer,
                    isUseTransactionTerms,
                    asOfDate,
                    preferences,
                    agedReceivablesTransactions);
        }

        /// <summary>
        /// Returns dateOccurred moved forward according to the term's payment type and its
        /// NumberOfDaysForBalanceDue value, called x below.
        /// </summary>
        private static DateTime GetDueDate(DateTime dateOccurred, PTerm t)
        {
            // Payment types the switch does not list fall through with the due date equal to the
            // transaction date.
            var dueDate = dateOccurred;

            // Below, monthEnd.Day is compared as the length of the invoice's month.
            var monthEnd = DateUtility.GetMonthEnd(dateOccurred, false);

            switch ((TermsPaymentType)t.PaymentType)
            {
                case TermsPaymentType.Days:  // "Before Day Of Month"
                case TermsPaymentType.DiscountWithinNumberOfDaysNetNumberOfDays:
                case TermsPaymentType.CashOnDelivery: //"After Any 'x' Day of Month"
                    // The result is a plain day offset with the time of day dropped. For example,
                    // x = 10 on an invoice dated the 5th gives the 15th.
                    dueDate = dateOccurred.AddDays(t.NumberOfDaysForBalanceDue).Date;
                    break;

                case TermsPaymentType.DayOfMonthAfterInvoice: // "'x' days after Inv. on Specific Day of Month"
                     // If the invoice day is already past day x, the due date is day x of the next
                     // month. For example, an invoice on the 20th with x = 15 is due the 15th of
                     // the following month.
                     if (dateOccurred.Day > t.NumberOfDaysForBalanceDue)
                    {
                         // Day x is built in the invoice's own month first, which is a valid date
                         // because x is below the invoice day, and then one month is added.
                         dueDate = new DateTime(dateOccurred.Year, dateOccurred.Month, t.NumberOfDaysForBalanceDue).AddMonths(1);
                    }
                    else if (dateOccurred.Day <= t.NumberOfDaysForBalanceDue
                        && t.NumberOfDaysForBalanceDue > monthEnd.Day)
                    {
                        // If x is beyond this month's length, for example x = 31 in a 30-day
                        // month, the due date is held at monthEnd.
                        dueDate = monthEnd;
                    }
                    else if (dateOccurred.Day <= t.NumberOfDaysForBalanceDue
                        && t.NumberOfDaysForBalanceDue <= monthEnd.Day)
                    {
                        dueDate = new DateTime(dateOccurred.Year, dateOccurred.Month, t.NumberOfDaysForBalanceDue);
                    }

                    break;

                case TermsPaymentType.NextMonth: // "'x' days after (End of Month)" 
                    // The due date is x days past monthEnd. For example, x = 10 gives day 10 of
                    // the following month.
                    dueDate = monthEnd.AddDays(t.NumberOfDaysForBalanceDue);
                    break;

                case TermsPaymentType.DayOfNextMonth: // "'x' Days EOM (if inv. before 15th) or EOF(15th) (if inv. after 15th)"
                    // The limit is the length of the month after the invoice's month, found from
                    // the day after monthEnd.
                    if (t.NumberOfDaysForBalanceDue <=
                        DateUtility.GetMonthEnd(monthEnd.AddDays(1), false).Day)
                    {
                        dueDate = monthEnd.AddDays(t.NumberOfDaysForBalanceDue);
                    }
                    else
                    {
                        // If x is too large, for example x = 30 when the next month has 28 days,
                        // the due date is held at that month's end.
                        dueDate = DateUtility.GetMonthEnd(monthEnd.AddDays(1), false);
                    }

                    break;
            }

            return dueDate;
        }
    }
}
