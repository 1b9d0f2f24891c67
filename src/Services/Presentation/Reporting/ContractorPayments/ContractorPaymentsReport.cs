/*
 * Turns purchase lines and their tax transactions into per-card contractor payment totals. Line
 * projections are joined to tax transaction components, giving one flattened row per line and
 * component, and each row carries a sign flag. Those rows are then grouped by card, summed into
 * value, tax, adjusted and no-ABN totals, and stored in _transactions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.ContractorPayments;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
	public partial class ContractorPaymentsReport : IContractorPaymentReport
	{
		#region Private Fields
		private DateTime _fromDate;
		private DateTime _toDate;
		/// <summary>
		/// Per-card totals from the last aggregation; each call replaces the list rather than
		/// adding to it.
		/// </summary>
		IList<IContractorPaymentsTransaction> _transactions;
		#endregion

		/// <summary>
		/// One purchase line fed to the join: its amount, the Ratio factor applied to it, and the
		/// optional tax transaction it links to.
		/// </summary>
		internal class BusinessEventLineProjection
		{
			public int? TaxTransactionId { get; set; }
			public int CardId { get; set; }
			public decimal Amount { get; set; }
			public decimal Ratio { get; set; }
			public int BusinessEventId { get; set; } 
		}

		private static IEnumerable<TaxTransactionProjection> GetProjectionQueryForTaxTransactionsOnPurchaseFinancialLines(IEFFlatPresentationContext dc, IQueryable<BusinessEventLineProjection> rgpfl, bool flipSign)
		{
			// Inner joins: a line with no matching tax transaction, or a transaction with no
			// components, yields no row. A line with several components yields one row per
			// component, and each of those rows repeats LineAmount.
			var projections = from line in rgpfl
							  join tt in dc.GetTable<PFTaxTransaction>() on line.TaxTransactionId equals tt.RecordID
							  join ttc in dc.GetTable<PFTaxTransactionComponent>() on tt.RecordID equals ttc.TaxTransactionId
							  select new TaxTransactionProjection
							  {
								  BusinessEventId = line.BusinessEventId,
								  CardId = line.CardId,
								  TaxTransactionComponentId = ttc.RecordID,
								  TaxTransactionComponentType = ttc.Type,
								  FlipSign = flipSign,
								  LineAmount = line.Amount,
								  LineRatio = line.Ratio,
								  Amount = ttc.Amount,
								  TaxCodeId = ttc.TaxCodeId,
								  TaxCodeType = (int)ttc.TaxCode.TaxCodeType,
								  Rate = ttc.Rate,
								  CalculatedTaxAmount = ttc.CalculatedTaxAmount
							  };
			// ToList runs the query once here, so the aggregation works on rows held in memory.
			return projections.ToList();
		}
				

		private void ProcessTaxTransactionComponentProjectionsToFile(IList<TaxTransactionProjection> rgttcList)
		{
			// FlipSign negates a whole row, and a TaxCredit component negates its Amount. Each
			// term is scaled by LineRatio, and the total is rounded to two places only after
			// summing. Example: LineAmount 100, TaxCredit Amount 10, ratio 0.5, no flip gives
			// value (100 - 10) * 0.5 = 45. The tax is -5 if the code is InputTaxedPurchases.
			// Adjusted totals keep only components whose Amount differs from CalculatedTaxAmount.
			var projectedResult =
				from ttc in rgttcList
				group ttc by new { ttc.CardId } into g
				select new ContractorPaymentsTransaction
				{
					// Only the card and the five totals are set; the other fields keep their
					// defaults.
					CardId = g.Key.CardId,

					PurchaseValueTotal = Math.Round(g.Sum(a => (a.FlipSign ? -1 : 1) * (a.LineAmount + (a.Amount * ((a.TaxTransactionComponentType == (int)TaxTransactionComponentType.TaxCredit) ? -1 : 1))) * a.LineRatio), 2, MidpointRounding.AwayFromZero),

					PurchaseTaxTotal = Math.Round(g.Sum(a => (a.FlipSign ? -1 : 1) * (a.Amount * ((a.TaxTransactionComponentType == (int)TaxTransactionComponentType.TaxCredit) ? -1 : 1) ) * a.LineRatio * (a.TaxCodeType == (int)TaxCodeType.InputTaxedPurchases ? 1 : 0)), 2, MidpointRounding.AwayFromZero),
					
					PurchaseAdjustedValueTotal = Math.Round(g.Sum(a => (a.FlipSign ? -1 : 1) * (a.LineAmount + (a.Amount * ((a.TaxTransactionComponentType == (int)TaxTransactionComponentType.TaxCredit) ? -1 : 1))) * a.LineRatio * ((a.Amount == a.CalculatedTaxAmount) ? 0 : 1)), 2, MidpointRounding.AwayFromZero),

					PurchaseTaxAdjustedTotal = Math.Round(g.Sum(a => (a.FlipSign ? -1 : 1) * (a.Amount * ((a.TaxTransactionComponentType == (int)TaxTransactionComponentType.TaxCredit) ? -1 : 1)) * a.LineRatio * (a.TaxCodeType == (int)TaxCodeType.InputTaxedPurchases ? 1 : 0) * ((a.Amount == a.CalculatedTaxAmount) ? 0 : 1)), 2, MidpointRounding.AwayFromZero),

					PurchaseNoAbnTotal = Math.Round(g.Sum(a => (a.FlipSign ? -1 : 1) * (a.Amount ) * a.LineRatio * (a.TaxCodeType == (int)TaxCodeType.QuotedABNNotAvailable ? 1 : 0)), 2, MidpointRounding.AwayFromZero)
				};
			// Empty input leaves an empty list.
			_transactions = projectedResult.ToList<IContractorPaymentsTransaction>();
		}



		#region IContractorPaymentsReport.ContractorPaymentsTransaction data holder class
		public class ContractorPaymentsTransaction : IContractorPaymentsTransaction
		{
			public int BusinessEventId { get; set; }
			public int CardId { get; set; }
			public string SupplierName { get; set; }
			public string SupplierIdentifier { get; set; }
			public IRptAddresses Address { get; set; }
			public string ABN { get; set; }
			public string EventId { get; set; }
			public string Memo { get; set; }
			public DateTime DateOccurred { get; set; }
			public string Source { get; set; }
			public int TaxCodeId { get; set; }
			public int TaxTransactionComponentType { get; set; }
			public decimal PurchaseValueTotal { get; set; }
			public decimal PurchaseTaxTotal { get; set; }
			public decimal PurchaseAdjustedValueTotal { get; set; }
			public decimal PurchaseTaxAdjustedTotal { get; set; }
			public decimal PurchaseNoAbnTotal { get; set; }
		}
		#endregion

		/// <summary>
		/// TaxCodeType and TaxTransactionComponentType are kept as ints, so the aggregation
		/// compares them against enum values cast to int.
		/// </summary>
		internal class TaxTransactionProjection
		{
			public int TaxTransactionComponentId { get; set; }
			public int BusinessEventId { get; set; }
			public int TaxCodeId { get; set; }
			public int TaxCodeType { get; set; }
			public int CardId { get; set; }
			public bool FlipSign { get; set; }
			public decimal LineAmount { get; set; }
			public decimal LineRatio { get; set; }
			public decimal Amount { get; set; }
			public int TaxTransactionComponentType { get; set;}
			public decimal CalculatedTaxAmount { get; set; }
			public double Rate { get; set; }
		}
	}
}
