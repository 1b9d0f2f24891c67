/*
 * Produces ageing figures for sales reports. One SQL ageing summary is assembled from embedded
 * query fragments and run once, and its rows are split in memory into four date buckets per card,
 * using either the due date or the occurrence date. Per-invoice helpers work out the balance due
 * and place it in one period. Other helpers format payment terms text and read the tracking
 * clearing account balance. Every query, setting and context is drawn from the company file passed
 * to the constructor, and the accounting properties are cached on first read.
 */
#region Using Directives
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.ValueObjects;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;



#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
	#region Private Methods

	public partial class PresentationSalesReportsRepository
    {
	    /// <summary>
	    /// Returns per-card totals across all rows, and through the out lists per-card totals for
	    /// four buckets. p1 holds rows dated on or after period1StartDate. p2 holds
	    /// [period2StartDate, period1StartDate) and p3 holds [period3StartDate, period2StartDate).
	    /// p4 holds rows before period3StartDate. Example: with starts of 1 Mar, 1 Feb and 1 Jan, a
	    /// row dated 15 Feb lands in p2. A card with no rows in a bucket is absent from that list
	    /// rather than present with zero.
	    /// </summary>
	    private IEnumerable<BalancesForPeriod> GetTotalSummaryAmounts(bool useInvoiceTerms, DateTime? toDate,
		    DateTime period1StartDate, bool includeZeroBalances, IEFFlatPresentationContext dataContext,
		    DateTime period2StartDate, DateTime period3StartDate,
		    out IEnumerable<BalancesForPeriod>  p1CardsList, out IEnumerable<BalancesForPeriod> p2CardsList,
		    out IEnumerable<BalancesForPeriod> p3CardsList, out IEnumerable<BalancesForPeriod> p4CardsList,
		    IEnumerable<int> cardIdsToFilter = null)
	    {
		    var queries = SqlQueries.Init(CompanyFile.Connection);
		    var embsqls = SqlEmbeddedQueries.Init(CompanyFile.Connection);
		    var whereCurrBalIsNotZero = embsqls.Where_CurrentBalance_Not_Zero;
		    var andCurrBalIsNotZero = embsqls.And_CurrentBalance_Not_Zero;
		    // Blanking both fragments drops the non-zero balance filter from either query form, so
		    // zero-balance rows are returned too.
		    if (includeZeroBalances)
		    {
			    whereCurrBalIsNotZero = andCurrBalIsNotZero = string.Empty;
		    }

		    // The chosen column name is spliced into the SQL text, and the same flag picks which
		    // property the in-memory bucket filters compare.
		    var useTerms = useInvoiceTerms ? "DueDate" : "DateOccurred";
		    // A null or empty filter means no card restriction. Otherwise the ids are joined with
		    // commas into the IN fragment.
		    var cardIdQry = cardIdsToFilter != null && cardIdsToFilter.Any()
			    ? string.Format(embsqls.And_BCardId_In,
				    StringUtility.ConvertToString(cardIdsToFilter, ",", "{0}"))
			    : string.Empty;
		    var getBalanceInfo = string.Empty;
		    List<BalancesForPeriod> dataList;
		    // With a cut-off date, a date condition that carries the And form of the zero-balance
		    // filter replaces the plain Where form. The date is written as yyyy-MM-dd.
		    if (toDate != null)
		    {
			    var agingDateInterval = string.Format(embsqls.Where_DateOccurred_LessThan_ToDate_AndCurrentBalanceNotZero,
				    useTerms, ((DateTime)toDate).ToString("yyyy-MM-dd"), andCurrBalIsNotZero);
			    getBalanceInfo =
				    string.Format(queries.SalesReportsRepository_AgeingSummary, cardIdQry, agingDateInterval);
		    }
		    else
		    {
			    getBalanceInfo = string.Format(queries.SalesReportsRepository_AgeingSummary, cardIdQry,
				    whereCurrBalIsNotZero);
		    }

		    // This is the only database round trip. The totals and all four bucket lists are built
		    // from this single materialised snapshot.
		    dataList = dataContext.ExecuteQuery<BalancesForPeriod>(getBalanceInfo).ToList();

		    // This groups by card and sums both currencies with no date condition.
		    var totalCards = dataList.GroupBy(amounts => amounts.CardId).Select(g => new BalancesForPeriod
		    {
			    CardId = g.Key,
			    PeriodBalance = g.Sum(a => a.PeriodBalance),
			    PeriodBalanceForeign = g.Sum(a => a.PeriodBalanceForeign)
		    }).ToList();

		    p1CardsList = dataList
			    .Where(amounts => useInvoiceTerms
				    ? amounts.DueDate >= period1StartDate
				    : !useInvoiceTerms && amounts.DateOccurred >= period1StartDate).GroupBy(amounts => amounts.CardId)
			    .Select(g => new BalancesForPeriod
			    {
				    CardId = g.Key,
				    PeriodBalance = g.Sum(a => a.PeriodBalance),
				    PeriodBalanceForeign = g.Sum(a => a.PeriodBalanceForeign)
			    }).ToList();

		    p2CardsList = dataList
			    .Where(amounts => (useInvoiceTerms && amounts.DueDate >= period2StartDate &&
			                       amounts.DueDate < period1StartDate) ||
			                      (!useInvoiceTerms && amounts.DateOccurred >= period2StartDate &&
			                       amounts.DateOccurred < period1StartDate))
			    .GroupBy(amounts => amounts.CardId).Select(g => new BalancesForPeriod
			    {
				    CardId = g.Key,
				    PeriodBalance = g.Sum(a => a.PeriodBalance),
				    PeriodBalanceForeign = g.Sum(a => a.PeriodBalanceForeign)
			    }).ToList();
		    p3CardsList = dataList
			    .Where(amounts => (useInvoiceTerms && amounts.DueDate >= period3StartDate &&
			                       amounts.DueDate < period2StartDate) ||
			                      (!useInvoiceTerms && amounts.DateOccurred >= period3StartDate &&
			                       amounts.DateOccurred < period2StartDate))
			    .GroupBy(amounts => amounts.CardId).Select(g => new BalancesForPeriod
			    {
				    CardId = g.Key,
				    PeriodBalance = g.Sum(a => a.PeriodBalance),
				    PeriodBalanceForeign = g.Sum(a => a.PeriodBalanceForeign)
			    }).ToList();
		    // This bucket has no lower bound, so it takes everything older than period3StartDate.
		    p4CardsList = dataList
			    .Where(amounts => (useInvoiceTerms && amounts.DueDate < period3StartDate) ||
			                      (!useInvoiceTerms && amounts.DateOccurred < period3StartDate))
			    .GroupBy(amounts => amounts.CardId).Select(g => new BalancesForPeriod
			    {
				    CardId = g.Key,
				    PeriodBalance = g.Sum(a => a.PeriodBalance),
				    PeriodBalanceForeign = g.Sum(a => a.PeriodBalanceForeign)
			    }).ToList();

		    return totalCards;
	    }
	    
	    /// <summary>
	    /// Reads the balance, as of asOfDate, of the default account whose setting type is
	    /// TrackingClearing. The base amount falls back to 0 when no balance is found. The second
	    /// element is taken from the same Amount and stays null in that case.
	    /// </summary>
	    private (decimal AccountBalance, decimal? AccountBalanceForeign) GetAssetAccountTrackingBalance(DateTime asOfDate)
	    {
		    var trackingAccount = CompanyFile.DefaultAccountSettingsService.GetDefaultAccounts()
			    .FirstOrDefault(x => x.SettingType == DefaultAccountSettingType.TrackingClearing);
		    var reportAccountBalanceHelper = new Helper.ReportAccountBalanceHelper(CompanyFile);
		    var trackingBalance = reportAccountBalanceHelper.GetBalance(trackingAccount?.AccountId, asOfDate);
		    var accountBalance = trackingBalance?.Amount ?? 0;
		    decimal? accountBalanceForeign = trackingBalance?.Amount;
		    return (accountBalance, accountBalanceForeign);
	    }
	    
	  
    

	    /// <summary>
	    /// Balance due is original + allocated + refunds − payments − returns − discounts − sale
	    /// orders, and the same is done for the foreign fields. Example: 1000 + 0 + 50 − 400 − 100
	    /// − 20 − 0 = 530. The result is copied into exactly one Period pair, and the other period
	    /// fields are left as they were.
	    /// </summary>
	    private void SetItemPeriodReconciliation(bool useInvoiceTerms, AgeingDetailInvoice item,
		    DateTime asOfDate, DateTime period1StartDate,
		    DateTime period2StartDate, DateTime period3StartDate)
		{
			item.BalanceDue = item.OriginalAmount + item.AllocatedAmount + item.Refunds - item.PaymentAmount - item.SaleReturns - item.DiscountAmount - item.SaleOrders;
			item.BalanceDueForeign = item.OriginalAmountForeign + item.AllocatedAmountForeign + item.RefundsForeign - item.PaymentAmountForeign - item.SaleReturnsForeign - item.DiscountAmountForeign - item.SaleOrdersForeign;

			// The same date choice and boundaries as GetTotalSummaryAmounts are used, so a detail
			// row falls in the same bucket as its summary amount.
			if (useInvoiceTerms)
			{
				if (item.DueDate >= period1StartDate)
				{
					item.Period1 = item.BalanceDue;
					item.Period1Foreign = item.BalanceDueForeign;
				}
				else if (item.DueDate >= period2StartDate && item.DueDate < period1StartDate)
				{
					item.Period2 = item.BalanceDue;
					item.Period2Foreign = item.BalanceDueForeign;
				}
				else if (item.DueDate >= period3StartDate && item.DueDate < period2StartDate)
				{
					item.Period3 = item.BalanceDue;
					item.Period3Foreign = item.BalanceDueForeign;
				}
				else if (item.DueDate < period3StartDate)
				{
					item.Period4 = item.BalanceDue;
					item.Period4Foreign = item.BalanceDueForeign;
				}
			}
			else
			{
				if (item.DateOccurred >= period1StartDate)
				{
					item.Period1 = item.BalanceDue;
					item.Period1Foreign = item.BalanceDueForeign;
				}
				else if (item.DateOccurred >= period2StartDate && item.DateOccurred < period1StartDate)
				{
					item.Period2 = item.BalanceDue;
					item.Period2Foreign = item.BalanceDueForeign;
				}
				else if (item.DateOccurred >= period3StartDate && item.DateOccurred < period2StartDate)
				{
					item.Period3 = item.BalanceDue;
					item.Period3Foreign = item.BalanceDueForeign;
				}
				else if (item.DateOccurred < period3StartDate)
				{
					item.Period4 = item.BalanceDue;
					item.Period4Foreign = item.BalanceDueForeign;
				}
			}
		}

		/// <summary>
		/// Builds the terms text shown on reports. Example: Days with 2.5, 10 and 30 gives "2.5% 10
		/// Net 30". A zero day count prints as empty, so 0, 0 and 30 gives "0%  Net 30" with a
		/// double space. An enum value without a case returns the empty string.
		/// </summary>
		private string GetTermDescription(TermsPaymentType termsPaymentType, int numberOfDaysForDiscount, int numberOfDaysForBalanceDue, double discountForEarlyPayment, double chargeForLatePayment)
		{
			var termsDesc = "";

			switch (termsPaymentType)
			{
				case TermsPaymentType.PriorToInvoice:
					termsDesc = "Prepaid";
					break;
				case TermsPaymentType.DayOfMonthAfterInvoice:
					// The day-of-month variants hand the day numbers to
					// RepositoryHelper.GetTermsDateOfMonth for their text, while the day-count
					// variants print the raw numbers.
					termsDesc = discountForEarlyPayment.ToString("####0.##") + "% " + RepositoryHelper.GetTermsDateOfMonth(numberOfDaysForDiscount) + " Net " + RepositoryHelper.GetTermsDateOfMonth(numberOfDaysForBalanceDue);
					break;
				case TermsPaymentType.NextMonth:
					termsDesc = discountForEarlyPayment.ToString("####0.##") + "% " + (numberOfDaysForDiscount.ToString() == "0" ? "" : numberOfDaysForDiscount.ToString()) + " Net " + (numberOfDaysForBalanceDue.ToString() == "0" ? "" : numberOfDaysForBalanceDue.ToString()) + " after EOM";
					break;
				case TermsPaymentType.Days:
					termsDesc = discountForEarlyPayment.ToString("####0.##") + "% " + (numberOfDaysForDiscount.ToString() == "0" ? "" : numberOfDaysForDiscount.ToString())  + " Net " + (numberOfDaysForBalanceDue.ToString() == "0" ? "" : numberOfDaysForBalanceDue.ToString());
					break;
				case TermsPaymentType.DayOfNextMonth:
					termsDesc = discountForEarlyPayment.ToString("####0.##") + "% " + RepositoryHelper.GetTermsDateOfMonth(numberOfDaysForDiscount) + " Net " + RepositoryHelper.GetTermsDateOfMonth(numberOfDaysForBalanceDue) + " after EOM";
					break;
				case TermsPaymentType.CursorToInvoice:
					termsDesc = "C.O.D.";
					break;
			}

			return termsDesc;
		}

        /// <summary>
        /// Only reconciliation reports recompute BalanceDue here, using the same formula as
        /// SetItemPeriodReconciliation. Other reports keep the item's existing BalanceDue. Period
        /// placement is then left to AgeingHelper, which also receives the company preferences.
        /// </summary>
        private void SetItemPeriod(bool useInvoiceTerms, AgeingDetailInvoice item, bool reconciliationReport,
            DateTime asOfDate, IIntCompanyPreferences preferences)
        {
            if (reconciliationReport)
            {
                item.BalanceDue = item.OriginalAmount + item.AllocatedAmount + item.Refunds - item.PaymentAmount - item.SaleReturns - item.DiscountAmount - item.SaleOrders;
                item.BalanceDueForeign = item.OriginalAmountForeign + item.AllocatedAmountForeign + item.RefundsForeign - item.PaymentAmountForeign - item.SaleReturnsForeign - item.DiscountAmountForeign - item.SaleOrdersForeign;                
            }
            AgeingHelper.SetItemPeriod(useInvoiceTerms, item, asOfDate, preferences);
        }
    #endregion		
		#region Constructor
       
		/// <summary>
		/// The company file stored here is the source of every connection, setting service and data
		/// context used by the repository.
		/// </summary>
		internal PresentationSalesReportsRepository(ICompanyFile companyFile)
		{
			CompanyFile = companyFile;
		}

		#endregion
        #region Properties

		private ICompanyFile CompanyFile { get; set; }
		/// <summary>
		/// Returns whatever DataContextFactory supplies for this company file.
		/// </summary>
		private IEFPresentationContext CreateEFDataContext()
		{
			return DataContextFactory.GetEFContext(CompanyFile);
		}
		/// <summary>
		/// The first non-null value read from the company file is kept and reused. A null result is
		/// read again on the next access.
		/// </summary>
		private IAccountingProperties AccountingProperties
		{
			get
			{
				if (accountingProperties == null)
				{
					accountingProperties = CompanyFile.AccountingProperties;
				}
				return accountingProperties;
			}
		}
		#endregion
	}
}
