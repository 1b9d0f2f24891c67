/*
 * Builds the remittance advice lines for one payment event from the event's cash-payment child
 * lines and their tax transaction components, read through a flat EF context. The lines are loaded
 * first, then the components of the tax transactions those lines reference, and both are
 * materialized to lists before the in-memory assembly. Each child line becomes one allocation line
 * that folds in its expensed and post-event tax. Withheld, claimable and post-event components
 * also become signed lines, netted per account number, and are appended after the child lines.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.RemittanceAdvice;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationPurchasesRepository
	{
		/// <summary>
		/// Account name and number are looked up in accounts by id, so a null AccountId looks up
		/// key 0, and an id with no entry throws KeyNotFoundException.
		/// </summary>
		private static IEnumerable<IFrmRemittanceAdviceLine> GetRemittanceSpendMoneyLine(ICompanyFile companyFile, int paymentEventId, IDictionary<int, AccountInfo> accounts, string currencyCode, int? foreignCurrencyId)
		{
			// Every query is turned into a list with ToList before the context is disposed at the
			// end of this block.
			using (var dContext = DataContextFactory.GetEFFlatContext(companyFile))
			{
				var childLines = dContext.GetTable<PFBusinessEventLine>()
					.Where(line => line.ParentBusinessEventId == paymentEventId && line.Type == PCashPaymentEventLine.PCashPaymentEventLine_TypeId);

				var rawData = (childLines.Select(line => new
				{
					line.Amount,
					line.AmountForeign,
					line.AccountId,
					line.Description,
					line.TaxTransactionId
				})).ToList();

				// When no line carries a tax transaction, this list is empty, so the component
				// query below matches nothing and only plain child lines are returned.
				var taxTransactIds = (rawData
					.Where(a => a.TaxTransactionId.HasValue)
					.Select(a => a.TaxTransactionId))
					.ToList();

				var taxTransactionComponents = dContext.GetTable<PFTaxTransactionComponent>()
					.Where(ttc => taxTransactIds.Contains(ttc.TaxTransactionId));

				// Materialized so that the per-line sums and the component loops below run in
				// memory.
				var ttcs = (taxTransactionComponents.Select(ttc => new
				{
					ttc.Type,
					ttc.Amount,
					ttc.AmountForeign,
					ttc.AccountId,
					ttc.TaxTransactionId
				})).ToList();

				// Local and foreign amounts are each the line amount plus expensed and post-event
				// tax; e.g. 100 + 5 + 2 = 107. The sums cover only the components of that line's
				// own tax transaction.
				var allData = (rawData.Select(cpel => new FrmRemittanceAdviceLine(
					cpel.Amount + ttcs.Where(a => a.TaxTransactionId == cpel.TaxTransactionId && a.Type == PExpensedComponent.PExpensedComponent_TypeId).Sum(s => s.Amount) + ttcs.Where((a => a.TaxTransactionId == cpel.TaxTransactionId && a.Type == PPostEventComponent.PPostEventComponent_TypeId)).Sum(s => s.Amount),
					cpel.AmountForeign + ttcs.Where(a => a.TaxTransactionId == cpel.TaxTransactionId && a.Type == PExpensedComponent.PExpensedComponent_TypeId).Sum(s => s.AmountForeign) + ttcs.Where((a => a.TaxTransactionId == cpel.TaxTransactionId && a.Type == PPostEventComponent.PPostEventComponent_TypeId)).Sum(s => s.AmountForeign),
					accounts[cpel.AccountId.GetValueOrDefault()].AccountName,
					accounts[cpel.AccountId.GetValueOrDefault()].Identifier,
					(cpel.Description) ?? string.Empty,
					currencyCode,
					foreignCurrencyId
					))).ToList();

				var ttcLines = new List<FrmRemittanceAdviceLine>();
				// Withheld components are negated. Claimable components keep their sign.
				// Post-event components are negated here after being added to their line above,
				// e.g. a post-event amount of 2 gives +2 on the child line and -2 on the
				// component's account.
				foreach (var line in ttcs.Where(a => a.Type == PWithheldComponent.PWithheldComponent_TypeId))
					ttcLines.Add(new FrmRemittanceAdviceLine
					{
						AllocationAmountForeign = -line.AmountForeign,
						AllocationAmount = -line.Amount,
						AccountName = accounts[line.AccountId.GetValueOrDefault()].AccountName,
						AccountNumber = accounts[line.AccountId.GetValueOrDefault()].Identifier,
						AllocationMemo = string.Empty,
						CurrencyCode = currencyCode
					});

				foreach (var line in ttcs.Where(a => a.Type == PClaimableComponent.PClaimableComponent_TypeId))
					ttcLines.Add(new FrmRemittanceAdviceLine
					{
						AllocationAmountForeign = line.AmountForeign,
						AllocationAmount = line.Amount,
						AccountName = accounts[line.AccountId.GetValueOrDefault()].AccountName,
						AccountNumber = accounts[line.AccountId.GetValueOrDefault()].Identifier,
						AllocationMemo = string.Empty,
						CurrencyCode = currencyCode
					});

				foreach (var line in ttcs.Where(a => a.Type == PPostEventComponent.PPostEventComponent_TypeId))
					ttcLines.Add(new FrmRemittanceAdviceLine
					{
						AllocationAmountForeign = -line.AmountForeign,
						AllocationAmount = -line.Amount,
						AccountName = accounts[line.AccountId.GetValueOrDefault()].AccountName,
						AccountNumber = accounts[line.AccountId.GetValueOrDefault()].Identifier,
						AllocationMemo = string.Empty,
						CurrencyCode = currencyCode
					});

				// Groups with a local sum of zero are dropped, e.g. claimable 5 and withheld 5 on
				// one account disappear. The first item of each group supplies its name, memo and
				// currency.
				var groupedLines = ttcLines
					.GroupBy(r => r.AccountNumber)
					.Where(s => s.Sum(r => r.AllocationAmount) != 0)
					.Select(e => new FrmRemittanceAdviceLine(e.Sum(s => s.AllocationAmount), e.Sum(s => s.AllocationAmountForeign), e.FirstOrDefault()!.AccountName, e.FirstOrDefault()!.AccountNumber, e.FirstOrDefault()!.AllocationMemo, e.FirstOrDefault()!.CurrencyCode, foreignCurrencyId));

				return allData.Union(groupedLines).ToList();
			}
		}
	}
}
