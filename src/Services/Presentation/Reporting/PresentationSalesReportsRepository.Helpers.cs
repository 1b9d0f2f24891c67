/*
 * Computes sales and activity totals for an arbitrary date range by starting from month-level
 * registers and subtracting the days that fall outside the range. Card and item totals are first
 * read for whole months. Sales from business events in the partial months before fromDate and
 * after toDate are then fetched and subtracted ("blasted"). The file also maps invoice layout and
 * pre-document type ids to SaleReportType values, reads the local currency, builds a tag string
 * for a card, and finds the financial year through a lazily created FiscalPeriod helper that is
 * cached in _fiscalPeriod.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
	public partial class PresentationSalesReportsRepository
	{
		/// <summary>
		/// Reads the company settings row with SingleOrDefault, which throws if the table holds
		/// more than one row. The local currency always gets Id 0 and exchange rate 1. If there is
		/// no row, a default RptCurrency is returned.
		/// </summary>
		public RptCurrency GetLocalCurrency(IEFFlatPresentationContext dataContext)
		{
			var company = dataContext.GetTable<PFCompanySettings>().SingleOrDefault();
			if (company != null)
			{
				return new RptCurrency
				{
					Id = 0,
					Code = company.CurrencyFormatCode,
					Description = company.CurrencyFormatName,
					Symbol = company.CurrencyFormatSymbol,
					ExchangeRate = 1M,
					CurrencyFormatDecimalSymbol = company.CurrencyFormatDecimalSymbol,
					CurrencyFormatDigitGroupingSymbol = company.CurrencyFormatDigitGroupingSymbol,
					CurrencyFormatNegativeNumberFormat = (CurrencyNegativeNumberFormat)company.CurrencyFormatNegativeNumberFormatInternal,
					CurrencyFormatNumberOfDigitsAfterDecimal = company.CurrencyFormatNumberOfDigitsAfterDecimal,
					CurrencyFormatNumberOfDigitsInGroup = company.CurrencyFormatNumberOfDigitsInGroup,
					CurrencyFormatPositionOfCurrencySymbol = (CurrencyPositionOfSymbol)company.CurrencyFormatPositionOfCurrencySymbolInternal
				};
			}
			return new RptCurrency();
		}

		/// <summary>
		/// Unlike the public overload, this one uses no data context; it builds a
		/// CompanySettingsHelper from CompanyFile and returns that helper's result.
		/// </summary>
		private RptCurrency GetLocalCurrency()
		{
			var helper = new CompanySettingsHelper(CompanyFile);
			return helper.GetLocalCurrency();
		}

		/// <summary>
		/// Sorts in descending order, because every branch compares y against x. For "5" and "12",
		/// 12.CompareTo(5) is positive, so "12" comes before "5". A failed TryParse leaves that
		/// value at 0.
		/// </summary>
		private int decimalComparer(string x, string y)
		{
			//1st priority to numbers
			if (StringUtility.IsDigit(x) && StringUtility.IsDigit(y))
			{
				decimal result1;
				decimal.TryParse(x, out result1);
				decimal result2;
				decimal.TryParse(y, out result2);
				// Numeric strings compare by decimal value, so "12" and "12.0" are equal and "9"
				// ranks below "10", which a string compare would not give.
				return result2.CompareTo(result1);
			}

			//if its a string use upper
			if (!String.IsNullOrEmpty(y))
				return y.Trim().ToUpper().CompareTo(x.Trim().ToUpper());

			//else compare the null
			return String.Compare(y, x);
		}

		/// <summary>
		/// Builds, per card RecordID, the sales in the boundary months that lie outside [fromDate,
		/// toDate]. GetCardTotalSales subtracts these from whole-month register totals. For 10 Mar
		/// to 20 Apr, this covers 1 to 9 Mar and 21 Apr to the end of 30 Apr. Card types other than
		/// Customer and Employee give an empty lookup.
		/// </summary>
		private IDictionary<int, IAmount> GetCardTotalSalesLookup(IEFFlatPresentationContext dataContext, CardType cardType, DateTime fromDate, DateTime toDate)
		{
			IDictionary<int, IAmount> cardTotalSalesLookup = new Dictionary<int, IAmount>();
			// The sales of a later part of the month are added to those already in the lookup.
			void Add(IDictionary<int, IAmount> sales)
			{
				foreach (var sale in sales)
				{
					// When both parts hold a card, the local and foreign values are summed, and
					// the foreign currency id is taken from the later sale.
					cardTotalSalesLookup[sale.Key] = cardTotalSalesLookup.TryGetValue(sale.Key, out var amount)
						? new AmountValue(amount.ValueInLocalCurrency + sale.Value.ValueInLocalCurrency, amount.Value + sale.Value.Value, sale.Value.ForeignCurrencyId)
						: sale.Value;
				}
			}

			// need to blast the values from the beginning of month to fromDate(-1); if fromDate is 1st day then no extra blasting required
			if (fromDate.Day != 1)
			{
				if (cardType == CardType.Customer)
				{
					// The leading part replaces the empty dictionary outright. The trailing part
					// must come after it and be merged through Add.
					cardTotalSalesLookup = GetCustomerSales(dataContext, DateUtility.GetFirstDayOfThisMonth(fromDate), fromDate.AddDays(-1));
				}
				else if (cardType == CardType.Employee)
				{
					cardTotalSalesLookup = GetSalesPersonSales(dataContext, DateUtility.GetFirstDayOfThisMonth(fromDate), fromDate.AddDays(-1));
				}
			}

			// also need to blast the values from the outside  of toDate(+1) until the end of the month of toDate; if toDate is last day then no blasting required
			if (!DateUtility.IsLastDayInMonth(toDate))
			{
				// Starts at midnight of the day after toDate, so a toDate that carries a time of
				// day still excludes the whole rest of that day.
				var tmpDate = toDate.Date.AddDays(1);

				if (cardType == CardType.Customer)
				{
					Add(GetCustomerSales(dataContext, tmpDate, DateUtility.GetEndOfDay(DateUtility.GetLastDayOfThisMonth(toDate))));
				}
				else if (cardType == CardType.Employee)
				{
					Add(GetSalesPersonSales(dataContext, tmpDate, DateUtility.GetEndOfDay(DateUtility.GetLastDayOfThisMonth(toDate))));
				}
			}

			return cardTotalSalesLookup;
		}

		/// <summary>
		/// The range total is the register activity of all months touched by the range, minus the
		/// blasted sales. For example, 1000 in the register and 300 blasted gives 700. A card
		/// missing from the lookup gets a null foreign value, so the lifted subtraction also makes
		/// the returned foreign Value null.
		/// </summary>
		private static IAmount GetCardTotalSales(IDictionary<int, IAmount> cardTotalSalesLookup, PFCard card, DateTime fromDate, DateTime toDate)
		{
			decimal soldValue = GetCardActivity(card, fromDate, toDate);

			IAmount blastedTotalSales = cardTotalSalesLookup.GetValue(card.RecordID, () => new AmountValue(0, (decimal?)null, card.ForeignCurrencyId), false);
			return new AmountValue(soldValue - blastedTotalSales.ValueInLocalCurrency, soldValue - blastedTotalSales.Value, card.ForeignCurrencyId);
		}

		/// <summary>
		/// Created on first use from CompanyFile.AccountingProperties and reused for the life of
		/// this repository.
		/// </summary>
		private VALNEVIK.Huxley.Services.Presentation.Helper.FiscalPeriod FiscalPeriodHelper
		{
			get
			{
				if (_fiscalPeriod == null)
				{
					_fiscalPeriod = new VALNEVIK.Huxley.Services.Presentation.Helper.FiscalPeriod(this.CompanyFile.AccountingProperties);
				}
				return _fiscalPeriod;
			}
		}
		/// <summary>
		/// Returns twelve monthly values of activity plus adjustment, starting at the fiscal start
		/// month of fromDate's financial year. Months with no register row stay 0. If no fiscal
		/// start date is found, all twelve values are 0. SingleOrDefault throws if a card has two
		/// rows for the same year and month.
		/// </summary>
		private decimal[] GetCardMultiPeriodBalance(PFCard card, DateTime fromDate)
		{
			int finance = 0;
			finance = this.GetFinancialYear(fromDate);
			DateTime? startDate = FiscalPeriodHelper.GetFiscalStartDate(finance);

			decimal[] retData = new decimal[12];

			if (startDate.HasValue)
			{
				for (int i = 1; i <= 12; i++)
				{
					PFCardRegister cardregister = card.CardRegister.SingleOrDefault(a => a.Year == startDate.Value.Year && a.Month == startDate.Value.Month);
					if (cardregister != null)
					{
						retData[i - 1] = cardregister.Activity + cardregister.Adjustment;
					}
					startDate = startDate.Value.AddMonths(1);
				}
			}
			return retData;
		}

		/// <summary>
		/// Applies the same whole-month-minus-edges method to one item. Amount, cost of sales and
		/// units are all blasted into shared accumulators before the results are taken.
		/// </summary>
		private void GetItemTotalSales(IEFFlatPresentationContext dataContext, PFItem item, DateTime fromDate, DateTime toDate, ref decimal actualSoldAmount, ref decimal actualCostOfSales, ref decimal actualSoldUnit, ref decimal actualAverageCost)
		{
			decimal soldAmount = 0;
			decimal blastAmount = 0;

			decimal costOfSales = 0;
			decimal blastCostOfSales = 0;

			decimal soldUnit = 0;
			decimal blastUnit = 0;

			GetItemActivity(item, fromDate, toDate, ref soldAmount, ref costOfSales, ref soldUnit);

			// need to blast the values from the beginning of month to fromDate(-1); if fromDate is 1st day then no extra blasting required
			if (fromDate.Day != 1)
			{
				var beginningOfMonth = DateUtility.GetFirstDayOfThisMonth(fromDate);
				var previousDate = fromDate.AddDays(-1);

				// The leading part passes true and the trailing part passes false as the second
				// argument to GetItemBusinessEventList.
				var itemBusinessEventList = GetItemBusinessEventList(dataContext, true, beginningOfMonth, previousDate);

				GetItemSales(dataContext, itemBusinessEventList, item.RecordID, beginningOfMonth, previousDate, ref blastAmount, ref blastCostOfSales, ref blastUnit);
			}

			// also need to blast the values from the outside  of toDate(+1) until the end of the month of toDate; if toDate is last day then no blasting required
			if (!DateUtility.IsLastDayInMonth(toDate))
			{
				DateTime tmpDate = toDate.Date.AddDays(1);
				DateTime endOfMonth = DateUtility.GetEndOfDay(DateUtility.GetLastDayOfThisMonth(toDate));

				var itemBusinessEventList = GetItemBusinessEventList(dataContext, false, tmpDate, endOfMonth);

				GetItemSales(dataContext, itemBusinessEventList, item.RecordID, tmpDate, endOfMonth, ref blastAmount, ref blastCostOfSales, ref blastUnit);

			}

			actualSoldAmount = soldAmount - blastAmount;
			actualCostOfSales = costOfSales - blastCostOfSales;
			actualSoldUnit = soldUnit - blastUnit;

			// Recalculate the actual average cost with the actual cost of sales and actual sold unit.
			if (actualSoldUnit != 0)
			{
				actualAverageCost = actualCostOfSales / actualSoldUnit;
			}

		}

		/// <summary>
		/// Adds to the ref totals instead of overwriting them, which lets the leading and trailing
		/// calls accumulate into the same blast values. The itemSales query is deferred and runs
		/// again on each Any and Sum.
		/// </summary>
		private void GetItemSales(IEFFlatPresentationContext dataContext, List<SimpleItemBusinessEvent> businessEventList, int itemId, DateTime fromDate, DateTime toDate, ref decimal soldAmount, ref decimal costOfSales, ref decimal soldUnit)
		{
			var itemSales =
				from sale in businessEventList
				where sale.ItemId == itemId
				select sale;

			if (itemSales.Any())
			{
				var inventoryTransactions = (from inventory in itemSales
											 from its in inventory.InventoryTransactions
											 select new { its.BusinessEventId, its.ItemId, its.UnitAmount, its.Quantity }).ToList();



				// With inventory transactions, sales are joined to them by business event id and
				// filtered to this item, and cost comes from UnitAmount times Quantity. Without
				// them, only amount and units are added and cost of sales is not changed.
				if (inventoryTransactions.Any())
				{
					//This is not indexed in Linq
					var linqSalesHasileInventoryTransaction = (from sale in itemSales
															   join transaction in inventoryTransactions on sale.BusinessEventRecordID equals
																   transaction.BusinessEventId
															   select new { sale, transaction }).Where(a => a.transaction.ItemId == itemId)
						.Select(i => new { i.sale.Amount, i.sale.UnitCount, i.transaction.UnitAmount, i.transaction.Quantity });

					if (linqSalesHasileInventoryTransaction.Any())
					{
						soldAmount += linqSalesHasileInventoryTransaction.Sum(sale => sale.Amount.Value);
						var tmpCostOfSales = linqSalesHasileInventoryTransaction.Sum(sale => sale.UnitAmount * Convert.ToDecimal(sale.Quantity));
						// The sign is removed after summing, not per row. A summed cost of -250
						// adds 250, but rows of +100 and -250 still net to 150 first.
						costOfSales += (tmpCostOfSales < 0) ? tmpCostOfSales * -1 : tmpCostOfSales;

						soldUnit += linqSalesHasileInventoryTransaction.Sum(sale => sale.UnitCount.Value);
					}
				}
				else
				{
					var amounts = itemSales.Sum(sale => sale.Amount.Value);
					var unitCounts = itemSales.Sum(sale => sale.UnitCount.Value);

					soldAmount = soldAmount + amounts;
					soldUnit = soldUnit + unitCounts;
				}
			}
		}

		/// <summary>
		/// Filters on year and month only; the day parts of the dates are ignored. For 10 Mar to 20
		/// Apr, all of March and April are included, which is why callers blast the edge days.
		/// </summary>
		private static decimal GetCardActivity(PFCard card, DateTime startDate, DateTime endDate)
		{
			return (from a in card.CardRegister
					where ((a.Year > startDate.Year || (a.Year == startDate.Year && a.Month >= startDate.Month)) && (a.Year < endDate.Year || (a.Year == endDate.Year && a.Month <= endDate.Month)))
					select a.Activity + a.Adjustment).Sum();
		}

		/// <summary>
		/// Overwrites the ref values rather than adding to them. A null register value counts as 0.
		/// The same month-inclusive filter is repeated for each of the three sums.
		/// </summary>
		private void GetItemActivity(PFItem item, DateTime startDate, DateTime endDate, ref decimal soldAmount, ref decimal costOfSales, ref decimal soldUnit)
		{
			soldAmount =
				(from a in item.ItemRegister
				 where ((a.Year > startDate.Year || (a.Year == startDate.Year && a.Month >= startDate.Month)) && (a.Year < endDate.Year || (a.Year == endDate.Year && a.Month <= endDate.Month)))
				 select a)
				 .Sum(act => act.SoldAmount.HasValue ? act.SoldAmount.Value : 0);

			costOfSales =
				(from a in item.ItemRegister
				 where ((a.Year > startDate.Year || (a.Year == startDate.Year && a.Month >= startDate.Month)) && (a.Year < endDate.Year || (a.Year == endDate.Year && a.Month <= endDate.Month)))
				 select a)
				 .Sum(act => act.CostOfSales.HasValue ? act.CostOfSales.Value : 0);

			soldUnit = (from a in item.ItemRegister
						where ((a.Year > startDate.Year || (a.Year == startDate.Year && a.Month >= startDate.Month)) && (a.Year < endDate.Year || (a.Year == endDate.Year && a.Month <= endDate.Month)))
						select a)
				 .Sum(act => act.SoldUnits.HasValue ? act.SoldUnits.Value : 0);
		}

		/// <summary>
		/// Uses each card tag mapping's Tag.Tag1 text as input to the string overload.
		/// </summary>
		public static string GetIdentifierStringByCard(PFCard card)
		{
			return GetIdentifierStringByCard(card.CardTagMapping.Select(x => x.Tag.Tag1));
		}

		/// <summary>
		/// Joins the tags in sorted order with no separator. For example, "b" and "a" give "ab",
		/// and no tags give an empty string, so different tag sets can produce the same result.
		/// </summary>
		public static string GetIdentifierStringByCard(IEnumerable<string> cardTagMappings)
		{
			var tagsList = new List<string>();
			foreach (var cardTag in cardTagMappings)
			{
				tagsList.Add(cardTag);
			}

			var retString = "";
			foreach (var tag in tagsList.OrderBy(a => a))
			{
				retString = retString + tag;
			}

			return retString;

		}

		/// <summary>
		/// Uses the company's last fiscal month and current fiscal year from AccountingProperties.
		/// The period output is discarded.
		/// </summary>
		private int GetFinancialYear(DateTime date)
		{
			int year = 0; int period;
			DateUtility.GetFinancialYearAndPeriod(date, false, AccountingProperties.LastFiscalMonth, AccountingProperties.CurrentFiscalYear, out year, out period);
			return year;
		}

		/// <summary>
		/// A null id gives None. Any layout not listed, including an unknown id, falls back to
		/// ItemInvoice.
		/// </summary>
		private static SaleReportType GetInvoiceReportTypeByUILayoutType(int? typeId)
		{
			if (typeId == null)
			{
				return SaleReportType.None;
			}
			switch (typeId.Value)
			{
				case (int)RptSalesInvoiceLayout.Service:
					return SaleReportType.ServiceInvoice;
				case (int)RptSalesInvoiceLayout.Time:
					return SaleReportType.TimeInvoice;
				case (int)RptSalesInvoiceLayout.Professional:
					return SaleReportType.ProfessionalInvoice;
				case (int)RptSalesInvoiceLayout.Recurring:
					return SaleReportType.RecurringInvoice;
				case (int)RptSalesInvoiceLayout.BuilderProgress:
					return SaleReportType.BuilderProgressInvoice;
				default:
					return SaleReportType.ItemInvoice;
			}
		}

		/// <summary>
		/// Has the same mapping as GetInvoiceReportTypeByUILayoutType except for the fallback:
		/// unlisted layouts become ServiceInvoice here, not ItemInvoice.
		/// </summary>
		private static SaleReportType GetSalesReportTypeByUILayoutType(int? typeId)
		{
			if (typeId == null)
			{
				return SaleReportType.None;
			}
			switch (typeId.Value)
			{
				case (int)RptSalesInvoiceLayout.Service:
					return SaleReportType.ServiceInvoice;
				case (int)RptSalesInvoiceLayout.Time:
					return SaleReportType.TimeInvoice;
				case (int)RptSalesInvoiceLayout.Professional:
					return SaleReportType.ProfessionalInvoice;
				case (int)RptSalesInvoiceLayout.Recurring:
					return SaleReportType.RecurringInvoice;
				case (int)RptSalesInvoiceLayout.BuilderProgress:
					return SaleReportType.BuilderProgressInvoice;
				default:
					return SaleReportType.ServiceInvoice;
			}
		}

		/// <summary>
		/// Maps pre-document type ids rather than layout ids. Both a null id and an unlisted id
		/// give None.
		/// </summary>
		private static SaleReportType GetSalesInvoiceReportType(int? typeId)
		{
			if (typeId == null)
			{
				return SaleReportType.None;
			}

			switch (typeId.Value)
			{
				//PreDocument.BuilderProgressInvoice
				case (int)PreDocumentType.BuilderProgressInvoice:
					return SaleReportType.BuilderProgressInvoice;
				//PreDocument.ProfessionalSale
				case (int)PreDocumentType.ProfessionalSale:
					return SaleReportType.ProfessionalInvoice;
				//PreDocument.RecurringInvoice
				case (int)PreDocumentType.RecurringInvoice:
					return SaleReportType.RecurringInvoice;
				case (int)PreDocumentType.ItemSale: //PreDocument.ItemSale
					return SaleReportType.ItemInvoice;
				case (int)PreDocumentType.ServiceSale: //PreDocument.ServiceSale
					return SaleReportType.ServiceInvoice;
				case (int)PreDocumentType.TimeBilling: //PreDocument.TimeBilling
					return SaleReportType.TimeInvoice;
				default:
					return SaleReportType.None;
			}
		}

		/// <summary>
		/// Maps order and quote pre-document types to the matching invoice report type. The id
		/// cannot be null, and unlisted types give None.
		/// </summary>
		private static SaleReportType GetSalesQuoteOrderReportType(int typeId)
		{
			switch (typeId)
			{
				case (int)PreDocumentType.BuilderProgressOrder: //PreDocument.BuilderProgressOrder
					return SaleReportType.BuilderProgressInvoice;
				case (int)PreDocumentType.ProfessionalOrder: //PreDocument.ProfessionalOrder
					return SaleReportType.ProfessionalInvoice;
				case (int)PreDocumentType.RecurringOrder: //PreDocument.RecurringOrder
					return SaleReportType.RecurringInvoice;
				case (int)PreDocumentType.TimeBillingQuote: //PreDocument.TimeBillingQuote
					return SaleReportType.TimeInvoice;
				case (int)PreDocumentType.ServiceOrder: //PreDocument.ServiceOrder
					return SaleReportType.ServiceInvoice;
				default:
					return SaleReportType.None;
			}
		}

		/// <summary>
		/// Applies the same range method to a time billing activity. The register is read for
		/// fromDate's financial year using only the month numbers of fromDate and toDate, so
		/// toDate's year is not passed. Unlike the item version, no average cost is produced.
		/// </summary>
		private void GetTimeBillingTotalSales(IEFFlatPresentationContext dataContext, PFActivity activity, DateTime fromDate, DateTime toDate, ref decimal actualSoldAmount, ref decimal actualCostOfSales, ref decimal actualSoldUnit)
		{
			decimal soldAmount = 0;
			decimal blastAmount = 0;

			decimal costOfSales = 0;
			decimal blastCostOfSales = 0;

			decimal soldUnit = 0;
			decimal blastUnit = 0;

			var financialYear = GetFinancialYear(fromDate);

			// Unlike GetItemActivity, this passes a financial year and month numbers instead of
			// the two dates.
			GetTimeBillingRegister(activity, financialYear, fromDate.Month, toDate.Month, ref soldAmount, ref costOfSales, ref soldUnit);

			// Need to blast the values from the beginning of month to fromDate(-1); if fromDate is 1st day then no extra blasting required.
			if (fromDate.Day != 1)
			{
				var beginningOfMonth = DateUtility.GetFirstDayOfThisMonth(fromDate);
				var previousDate = fromDate.AddDays(-1);

				var activityBusinessEventList = GetActivityBusinessEventList(dataContext, true, beginningOfMonth, previousDate);

				GetTimeBillingSales(dataContext, activityBusinessEventList, activity.RecordID, beginningOfMonth, previousDate, ref blastAmount, ref blastCostOfSales, ref blastUnit);
			}

			// Also need to blast the values from the outside  of toDate(+1) until the end of the month of toDate; if toDate is last day then no blasting required.
			if (!DateUtility.IsLastDayInMonth(toDate))
			{
				DateTime tmpDate = toDate.Date.AddDays(1);
				DateTime endOfMonth = DateUtility.GetEndOfDay(DateUtility.GetLastDayOfThisMonth(toDate));

				var activityBusinessEventList = GetActivityBusinessEventList(dataContext, false, tmpDate, endOfMonth);

				GetTimeBillingSales(dataContext, activityBusinessEventList, activity.RecordID, tmpDate, endOfMonth, ref blastAmount, ref blastCostOfSales, ref blastUnit);
			}

			// Net totals are the register values minus the business event sales blasted from both
			// edge parts of the range.
			actualSoldAmount = soldAmount - blastAmount;
			actualCostOfSales = costOfSales - blastCostOfSales;
			actualSoldUnit = soldUnit - blastUnit;
		}
	}
}
