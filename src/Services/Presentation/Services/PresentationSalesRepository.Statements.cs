using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Statements;
using System;
using System.Collections.Generic;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationSalesRepository
	{
		/// <summary>
		/// Returns an IEnumerable of IFrmStatementInvoiceSummary that will be used to feed the EC1050SalesReceivableInvoiceSummaryPF report.
		/// </summary>
		/// <param name="parameters">The parameters containing the Sales Customers Ids need to display.</param>
		/// <param name="statementDate">The date to use to calculate the Overdue Invoices and the Outstanding Balance amounts.</param>
		/// <param name="upToStmtDate">Whether to display invoices dated TO and INCLUDING the statement date.</param>
		/// <param name="includeZeroBalance">Whether to include any invoices with a zero balance.</param>
		/// <param name="useDafaultAgeingPeriods">Whether to display Default or User Defined Ageing Periods.</param>
		/// <returns>An IEnumerable of IFrmStatementInvoiceSummary.</returns>
		/// <exception cref="Exception">When there is an error while Fetching Invoice Summaries for Sales Receivable Invoices.</exception>
		public IEnumerable<IFrmStatementInvoiceSummary> GetInvoiceStatement(IFormFilterParameters parameters, DateTime statementDate, bool upToStmtDate, bool includeZeroBalance, bool useDafaultAgeingPeriods)
		{
			int[] idArray = parameters.FormIds;
			var invoiceSummaries = new List<IFrmStatementInvoiceSummary>();

			// One helper serves every customer in the request, so the preferences and statement
			// date are read once, and it is disposed after the list is complete.
			using (var repository = new SaleStatementRepositoryHelper(CompanyFile, GetPreferences(), statementDate))
			{
				foreach (var id in idArray)
				{
					// Get all the balances in all the currencies.
					var currencyBalances = repository.GetCurrencyBalancesForCard(id, upToStmtDate);

					// A customer with no balances still gets one statement, filed under an empty
					// currency code with a zero balance; without this entry the inner loop would
					// not run and the customer would be left out of the report.
					if (currencyBalances.Count == 0)
						currencyBalances.Add("", 0);

					//Get total balance amount in Home Currency
					var homeTotalCurrencyBalance = currencyBalances.Values.Sum();

					// Loop through each currency and retrieve the Statement Data.
					foreach (var currencyCode in currencyBalances.Keys)
					{
						// Every currency entry yields exactly one summary, so a customer with
						// balances in three currencies appears three times, each carrying the same
						// combined total.
						var invoiceSummary = repository.GetStatement(id, upToStmtDate, includeZeroBalance, false, currencyCode, homeTotalCurrencyBalance, useDafaultAgeingPeriods);
						invoiceSummaries.Add(invoiceSummary);
					}
				}
				// The list is fully built before the helper is disposed, so callers never
				// enumerate against a closed helper.
				return invoiceSummaries;
			}
		}

		/// <summary>
		/// Returns an IEnumerable of IFrmStatementInvoiceSummary that will be used to feed the EC1200SalesReceivableStatementActivity report.
		/// </summary>
		/// <param name="parameters">The parameters containing the Sales Customers Ids need to display.</param>
		/// <param name="fromDate">The date from which to start calculating the Statement Data(Ageing periods based on DisplayBy Invoice/Order Date)</param>
		/// <param name="statementDate">The date to use to calculate the Overdue Invoices and the Outstanding Balance amounts.</param>
		/// <param name="upToStmtDate">Whether to display statement data(closing balanace and Invoice/OrderDate) as of UpTo DateRange (statement Date) .</param>
		/// <param name="includeZeroBalance">Whether to include any invoices with a zero balance.</param>
		/// <param name="useDafaultAgeingPeriods">Whether to display Default or User Defined Ageing Periods.</param>
		/// <returns>An IEnumerable of IFrmStatementInvoiceSummary.</returns>
		/// <exception cref="Exception">When there is an error while Fetching Invoice Summaries for Sales Receivable Invoices.</exception>
		public IEnumerable<IFrmStatementInvoiceSummary> GetStatementActivity(IFormFilterParameters parameters, DateTime fromDate, DateTime statementDate, bool upToStmtDate, bool includeZeroBalance, bool useDafaultAgeingPeriods)
		{
			int[] idArray = parameters.FormIds;
			var invoiceSummaries = new List<IFrmStatementInvoiceSummary>();

			using (var repository = new SaleStatementRepositoryHelper(CompanyFile, GetPreferences(), statementDate))
			{
				foreach (var id in idArray)
				{
					// Get all the balances in all the currencies.
					var currencyBalances = repository.GetCurrencyBalancesForCard(id, upToStmtDate);

					// A customer with no balances still gets one activity statement, under an
					// empty currency code with a zero balance, so that it is not dropped from the
					// report.
					if (currencyBalances.Count == 0)
						currencyBalances.Add("", 0);

					//Get total balance amount in Home Currency
					var homeTotalCurrencyBalance = currencyBalances.Values.Sum();

					// Loop through each currency and retrieve the Statement Data.
					foreach (var currencyCode in currencyBalances.Keys)
					{
						// Unlike GetInvoiceStatement, this passes fromDate, so the activity shown
						// starts at that date while balances are still taken as of the statement
						// date.
						var invoiceSummary = repository.GetStatementActivity(id, fromDate, upToStmtDate, includeZeroBalance, currencyCode, homeTotalCurrencyBalance, useDafaultAgeingPeriods);
						invoiceSummaries.Add(invoiceSummary);
					}
				}
				return invoiceSummaries;
			}
		}

		/// <summary>
		/// Queries the database to retrieve the Summary for this Back Order List Report
		/// </summary>
		/// <returns>A back order list summary collection containing items and customer data required to display the report.</returns>
		public IBackOrderListSummary GetBackOrderListSummary()
		{
			// Returns an empty summary and no database query is made here, despite the summary
			// text above.
			var backOrderSummary = new Huxley.PresentationDomain.PresentationEntities.BackOrderListSummary();

			return backOrderSummary;
		}

		/// <summary>
		/// Wraps the given item, location and quantity in a new summary; nothing is looked up here.
		/// </summary>
		public IBuildOrBuySummary GetBuildOrBuySummary(int itemId, int locationId, decimal quantity)
		{
			var buildOrBuysummary = new Huxley.PresentationDomain.PresentationEntities.BuildOrBuySummary(itemId, locationId, quantity);

			return buildOrBuysummary;
		}
	}
}
