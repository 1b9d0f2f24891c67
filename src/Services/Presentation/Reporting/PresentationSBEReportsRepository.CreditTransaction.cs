/*
 * Builds credit report rows from the credit transaction view for payment journals. Rows are
 * fetched through a new data access adapter and grouped by transaction, line, pay line and tax
 * transaction. Each group becomes one RptCreditValue: calculated tax is summed across the group,
 * the other fields come from its first row, and the amounts go to GetApplyDebitValue and
 * GetPayedTaxValue2.
 */
using System.Linq;
using VALNEVIK.Huxley.Core.Utilities;
using VALNEVIK.Huxley.DataAccessLayer.Views;
using VALNEVIK.Huxley.IAPI.Entities;
using VALNEVIK.Huxley.PresentationDomain.Narratives;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Translators;
using VALNEVIK.Huxley.PresentationDomain.Transformers.Transaction;
using VALNEVIK.Huxley.PresentationDomain.Transformers.Journal;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.PresentationDomain;
using VALNEVIK.Huxley.PresentationDomain.Expects;
using SD.LLBLGen.Pro.ORMSupportClasses;
using SD.LLBLGen.Pro.LinqSupportClasses;
using VALNEVIK.Huxley.PresentationDomain.Formatters;
using VALNEVIK.Huxley.Report.API.Data;
using VALNEVIK.Huxley.Report.API.Request;
using System.Data;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
	public partial class PresentationSBEReportsRepository
	{
		public IQueryable<RptCreditValue>  GetCreditTransaction() {
			DataAccessAdapter dataAccessAdapter = new DataAccessAdapter();

				var lines = dataAccessAdapter.FetchQuery(sbe_vwCreditTransaction.Instance);

				// Rows that share all four key values collapse into one report row. For example,
				// two rows with calculated tax 5 and 3 give a totalCalculatedTax of 8, while every
				// other value comes from the first row. First() cannot throw here because a group
				// always has at least one row. A null TaxRate counts as 0.
				var results = from l in lines
					group l by new { l.Id, l.LineId, l.PayLineId, l.TaxTransactionId } into g
					let totalCalculatedTax = g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
					let totalTaxRate = g.Select(s => s.TaxRate ?? 0).First()
					let postEventTax = g.Select(s => s.PostEventTax).First()
					let cachedTaxAmount = g.Select(s => s.CachedTaxAmount).First()
					let cachedAmount = g.Select(s => s.CachedAmount).First()
					let paylineAmount = g.Select(s => s.PaylineAmount).First()
					let lineAmount = g.Select(s => s.LineAmount).First()
					let taxTransactionId = g.Key.TaxTransactionId
					let payedExpensedRate = g.Select(s => s.PayedExpensedRate).First()
					let taxCodePayedBehavior = g.Select(s => s.TaxTransactionPayedBehaviour).First()
					select new RptCreditValue
					{
						// JournalType is fixed to Payment for every row, and Source is derived
						// from it.
						Id = g.Select(s => s.Id).FirstOrDefault(),
						AccountId = g.Select(s => s.AccountId).FirstOrDefault(),
						AccountNumber = g.Select(s => s.AccountNumber).FirstOrDefault(),
						AccountName = g.Select(s => s.AccountName).FirstOrDefault(),
						EventId = g.Select(s => s.EventId).FirstOrDefault(),
						IDNumber = g.Select(s => s.IDNumber).FirstOrDefault(),
						JournalType = API.SourceJournalType.Payment,
						Source = ReportHelper.ConvertJournalTypeToSrc(API.SourceJournalType.Payment),
						Date = g.Select(s => s.Date).FirstOrDefault(),
						Memo = g.Select(s => s.Memo).FirstOrDefault(),
						IsP13 = g.Select(s => s.IsP13).FirstOrDefault(),
						DebitCredit = GetApplyDebitValue(cachedAmount, cachedTaxAmount, paylineAmount, lineAmount, postEventTax, totalCalculatedTax, taxCodePayedBehavior, taxTransactionId, totalTaxRate),
						ExpensedTax = GetPayedTaxValue2(cachedTaxAmount, cachedAmount, paylineAmount, lineAmount, postEventTax, totalCalculatedTax, payedExpensedRate, taxTransactionId, totalTaxRate)
					};

			// The grouping and projection are deferred and run only when the caller enumerates the
			// result.
			return results.AsQueryable();
		}
	}
}
