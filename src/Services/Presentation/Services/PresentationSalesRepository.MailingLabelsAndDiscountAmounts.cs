    /*
     * Builds mailing-label rows from cards with addresses, works out payment due dates from terms,
     * and totals settle-sale-return line amounts linked to sale events or sale orders. Each data
     * method opens its own context in a using block and loads results with ToList before that
     * context is disposed, so mapping and summing happen in memory. The four discount methods
     * share one pattern: they return null when no line matches, otherwise the sum, so callers can
     * tell an empty match from a zero total. GetDueDate is a static calculation with no shared
     * state.
     */
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.ValueObjects;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Card;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.MailingLabels;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
    using VALNEVIK.Huxley.Services.Presentation.Services;
    using VALNEVIK.Huxley.Utilities;
    using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.MailingLabels;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationSalesRepository
    {
        public IEnumerable<IFrmMailingLabelSummary> GetMailingLabelSummary(IFormFilterParameters parameters)
        {
            IEnumerable<int> recordIds = parameters.FormIds;
            using (var context = CreateEFFlatDataContext())
            {
                // Only cards whose RecordID is in FormIds are kept, so an empty FormIds yields an
                // empty result.
                var query = context.GetCardWithAddressesQuery().Where(card => recordIds.Contains(card.RecordID) && card != null);

                // The first ToList runs the query while the context is open; the projection then
                // runs in memory, and the final ToList returns a finished list rather than a
                // deferred sequence. Individuals show as "Name2 Name" and sort as "Name, Name2";
                // other cards use CompanyName for both.
                return query.ToList()
                    .Select(card => new FrmMailingLabelSummary
                    {
                        Id = card.RecordID,
                        CardAddress1 = card.GetFrmCardAddress(1),
                        CardAddress2 = card.GetFrmCardAddress(2),
                        CardAddress3 = card.GetFrmCardAddress(3),
                        CardAddress4 = card.GetFrmCardAddress(4),
                        CardAddress5 = card.GetFrmCardAddress(5),
                        CardCustomField1 = card.GetCardCustomFieldValue(0, string.Empty),
                        CardCustomField2 = card.GetCardCustomFieldValue(1, string.Empty),
                        CardCustomField3 = card.GetCardCustomFieldValue(2, string.Empty),
                        CardCustomList1 = card.GetCardCustomListValue(0, string.Empty),
                        CardCustomList2 = card.GetCardCustomListValue(1, string.Empty),
                        CardCustomList3 = card.GetCardCustomListValue(2, string.Empty),
                        CardID = card.CardIdentifier,
                        Name = card.IsIndividual ? card.Name2 + " " + card.Name : card.CompanyName,
                        SortName = card.IsIndividual ? card.Name + ", " + card.Name2 : card.CompanyName,
                    }).ToList();
            }
        }


        internal static DateTime GetDueDate(TermsPaymentType type, int numberOfDays, DateTime dateOccurred)
        {
            DateTime nextMonthDate = dateOccurred.AddMonths(1);
            DateTime lastDayThisMonth = DateUtility.GetLastDayOfThisMonth(dateOccurred);
            // Length of the occurrence month; the next line gives the length of the following
            // month, used for clamping.
            int daysInMonth = DateTime.DaysInMonth(dateOccurred.Year, dateOccurred.Month);
            int dayInNextMonth = DateTime.DaysInMonth(nextMonthDate.Year, nextMonthDate.Month);
            int date = numberOfDays;

            switch (type)
            {
                case TermsPaymentType.PriorToInvoice:
                case TermsPaymentType.Days:
                case TermsPaymentType.CursorToInvoice:
                    // Plain day offset from the occurrence date, e.g. 10 Mar plus 30 gives 9 Apr.
                    return dateOccurred.AddDays(date);

                case TermsPaymentType.DayOfMonthAfterInvoice:
                    if (date == 0)
                    {
                        // Day 0 means the last day of the occurrence month.
                        return lastDayThisMonth;
                    }
                    else if (date < dateOccurred.Day)
                    {
                        // The target day has already passed this month, so it moves into next
                        // month, capped at that month's length: occurred 31 Jan 2023 with day 30
                        // gives 31 Jan plus min(30, 28), which is 28 Feb.
                        return lastDayThisMonth.AddDays(Math.Min(date, dayInNextMonth));
                    }
                    else
                    {
                        if (date > daysInMonth)
                        {
                            date = daysInMonth;
                        }

                        // Same month, clamped to its length: occurred 10 Apr with day 31 clamps to
                        // 30, giving 10 Apr plus 20, which is 30 Apr. If the day equals the
                        // occurrence day, the occurrence date itself is returned.
                        return dateOccurred.AddDays(date - dateOccurred.Day);
                    }

                case TermsPaymentType.NextMonth:
                    // Days are counted from the end of the occurrence month, e.g. 10 Jan with 15
                    // gives 15 Feb. There is no clamp, so large counts run past next month.
                    return lastDayThisMonth.AddDays(date);

                case TermsPaymentType.DayOfNextMonth:
                    if (date == 0 || date > dayInNextMonth)
                    {
                        // Zero, or a day beyond next month's length, means next month's last day:
                        // 5 Jan 2023 with 31 gives 28 Feb.
                        date = dayInNextMonth;
                    }

                    return lastDayThisMonth.AddDays(date);

                default:
                    // Any other terms type leaves the occurrence date unchanged.
                    return dateOccurred;
            }
        }

        public decimal? GetSaleEventDiscountAmount(IEnumerable<int> saleEventIds)
        {
            using (var context = CreateEFDataContext())
            {
                // Lines with no SaleEventId are excluded before the id match. Amounts are loaded
                // into a list, so the Any and Sum below make no further queries.
                var amounts = context.GetTable<PSettleSaleReturnToSaleEventLine>()
                    .Where(line => line.SaleEventId != null && saleEventIds.Contains(line.SaleEventId.Value))
                    .Select(line => line.Amount)
                    .ToList();

                return amounts.Any()
                    ? amounts.Sum(a => a)
                    : default(decimal?);
            }
        }

        public decimal? GetSaleEventDiscountAmountForeign(IEnumerable<int> saleEventIds)
        {
            using (var context = CreateEFDataContext())
            {
                // Uses the same filter as GetSaleEventDiscountAmount but takes AmountForeign
                // instead of Amount.
                var amounts = context.GetTable<PSettleSaleReturnToSaleEventLine>()
                    .Where(line => line.SaleEventId != null && saleEventIds.Contains(line.SaleEventId.Value))
                    .Select(line => line.AmountForeign)
                    .ToList();

                return amounts.Any()
                    ? amounts.Sum(a => a)
                    : default(decimal?);
            }
        }

        public decimal? GetSaleOrderDiscountAmount(IEnumerable<int> saleOrderIds)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Reads business event lines from the flat context. It counts only lines whose
                // Type equals the settle-sale-return-to-sale-order type id and whose SaleOrderId
                // is set and listed.
                var amounts = context.GetTable<PFBusinessEventLine>()
                    .Where(line => line.SaleOrderId != null && line.Type == PSettleSaleReturnToSaleOrderLine.PSettleSaleReturnToSaleOrderLine_TypeId && saleOrderIds.Contains(line.SaleOrderId.Value))
                    .Select(line => line.Amount)
                    .ToList();

                return amounts.Any()
                    ? amounts.Sum(a => a)
                    : default(decimal?);
            }
        }

        public decimal? GetSaleOrderDiscountAmountForeign(IEnumerable<int> saleOrderIds)
        {
            using (var context = CreateEFFlatDataContext())
            {
                // Uses the same filter as GetSaleOrderDiscountAmount but totals AmountForeign; it
                // returns null when nothing matches.
                var amounts = context.GetTable<PFBusinessEventLine>()
                    .Where(line => line.SaleOrderId != null && line.Type == PSettleSaleReturnToSaleOrderLine.PSettleSaleReturnToSaleOrderLine_TypeId && saleOrderIds.Contains(line.SaleOrderId.Value))
                    .Select(line => line.AmountForeign)
                    .ToList();

                return amounts.Any()
                    ? amounts.Sum(a => a)
                    : default(decimal?);
            }
        }
    }
}
