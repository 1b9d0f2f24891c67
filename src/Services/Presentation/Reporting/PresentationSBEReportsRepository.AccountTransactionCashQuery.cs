/*
 * Builds the rows of the cash-disbursement account transaction report. Account transactions are
 * joined to their journal lines, leaving out tax lines, and left-joined to any tax transactions.
 * The results are loaded into memory and grouped per transaction, line, journal and tax
 * transaction. Each group's amounts and tax figures go to GetDebitCreditValue to produce Credit,
 * and the rows are returned as an in-memory queryable.
 */
using System.Linq;
using Huxley.Core;
using Huxley.Core.DataAccessLayer;
using Huxley.DataAccessLayer;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.PresentationDomain;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.ServiceModel.Reporting.SBE;
using VALNEVIK.Huxley.Services.Framework.Reporting;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository
    {
		public IQueryable<RptAccountTransactionCash> Get_RptAccountTransactionCashQuery()
		{
			const ApplyToType toTaxLine = ApplyToType.TaxLine;

			// The left join keeps journal lines that have no tax transaction, and their tax fields
			// come through as null. ToList runs this database query once, so every step after it
			// is evaluated in memory.
			var lines = (from t in _session.Query<API.AccountTransaction>()
						 join l in _session.Query<API.NewGeneralJournalLine>() on t.LineId equals l.Id
						 where l.ApplyToType != toTaxLine
						 from tx in _session.Query<API.TaxTransaction>().Where(x => x.JournalLineId == l.Id).DefaultIfEmpty()
						 select new
						 {
							 t.Id,
							 t.LineId,
							 t.JournalId,
							 t.AccountId,
							 t.AccountNumber,
							 t.AccountName,
							 EventId = t.SourceId,
							 IDNumber = t.SourceNumber,
							 t.Date,
							 l.Memo,
							 CachedAmount = (decimal?)l.CachedAmount,
							 CachedTaxAmount = (decimal?)tx.LineAmount,
							 PaylineAmount = l.AmountPaid,
							 LineAmount = l.AmountDue,
							 TaxTransactionId = (int?)tx.Id,
							 TaxTransactionRate = tx.Rate,
							 TaxTransactionTaxCodeThreshold = tx.Threshold,
							 TaxTransactionTaxCodeType = (short?)tx.TaxCodeType,
							 TaxTransactionCalculatedTaxAmount = tx.CalculatedTaxAmount
						 }).ToList();

			// Because TaxTransactionId is part of the key, a line with two tax transactions
			// becomes two report rows, each with only its own tax values. totalTaxRate drops the
			// rate of rows whose tax code type is 6 when their threshold exceeds LineAmount: rate
			// 5, threshold 1000 and LineAmount 500 give 5 - 5 = 0, while LineAmount 1200 keeps 5.
			var transactions =
				from l in lines
				group l by new { l.Id, l.LineId, l.JournalId, l.TaxTransactionId }
				into grouping
				let totalCalculatedTax = grouping.Sum(s => s.TaxTransactionCalculatedTaxAmount)
				let totalTaxRate = (grouping.Sum(s => s.TaxTransactionRate) - grouping
					.Where(s => s.TaxTransactionTaxCodeType == 6 && s.TaxTransactionTaxCodeThreshold > s.LineAmount)
					.Sum(i => i.TaxTransactionRate)) ?? 0
				let cachedTaxAmount = grouping.Sum(s => s.CachedTaxAmount)
				let cachedAmount = grouping.Select(s => s.CachedAmount).FirstOrDefault()
				let paylineAmount = grouping.Select(s => s.PaylineAmount).FirstOrDefault()
				let lineAmount = grouping.Select(s => s.LineAmount).FirstOrDefault()
				let taxTransactionId = grouping.Key.TaxTransactionId
				select new RptAccountTransactionCash
				{
					// Descriptive fields are taken from the group's first row. Below, null amounts
					// are passed to GetDebitCreditValue as 0.
					Id = grouping.Select(s => s.Id).FirstOrDefault(),
					AccountId = grouping.Select(s => s.AccountId).FirstOrDefault(),
					AccountNumber = grouping.Select(s => s.AccountNumber).FirstOrDefault(),
					AccountName = grouping.Select(s => s.AccountName).FirstOrDefault(),
					EventId = grouping.Select(s => s.EventId).FirstOrDefault(),
					IDNumber = grouping.Select(s => s.IDNumber).FirstOrDefault(),
					JournalType = SourceJournalType.CashDisbursement,
					Source = ReportHelper.ConvertJournalTypeToSrc(SourceJournalType.CashDisbursement),
					Date = grouping.Select(s => s.Date).FirstOrDefault(),
					Memo = grouping.Select(s => s.Memo).FirstOrDefault(),
					Credit = GetDebitCreditValue(cachedAmount ?? 0,
						cachedTaxAmount ?? 0,
						paylineAmount ?? 0,
						lineAmount ?? 0,
						totalCalculatedTax,
						taxTransactionId,
						totalTaxRate)
				};

			// AsQueryable only wraps the in-memory list, so any operators the caller adds later
			// run in memory and not in the database.
			return transactions.AsQueryable();
		}
  }
}
