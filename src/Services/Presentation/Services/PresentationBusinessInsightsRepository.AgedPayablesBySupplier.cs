/*
 * Builds one aged-payables row per supplier card. Purchase events with a nonzero outstanding
 * balance (amount plus tax minus applied) are grouped by card. Each group's balance is summed as a
 * total and split into four age buckets counted back from fromDate. The groups are then joined to
 * cards to get a display name, and buckets that sum to zero become null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;



namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	public partial class PresentationBusinessInsightsRepository : BasePresentationRepository
	{
		[Obsolete("Does not apply result filtering by Ageing setting from Preference and Ageing Method")]
		public IEnumerable<IBusinessInsightsAgedPayableBySupplierSummary> GetAgedPayablesBySupplier(DateTime fromDate)
		{
			// The trailing ToList runs the whole query before this context is disposed, so callers
			// get a finished list.
			using (var efContext = CreateEFDataContext())
			{
				// Overpaid purchases, whose balance is negative, also pass the filter. Example: a
				// purchase dated 45 days before fromDate with 100 amount, 10 tax and 20 applied
				// adds 90 to TotalDue and to the 31–60 bucket. One dated exactly 30 days before,
				// or any date after fromDate, lands in 0–30.
				var agedPayables = efContext.GetTable<PBusinessEvent>().OfType<PPurchaseEvent>().Where(
					purchase =>
						purchase.CachedAmount + purchase.CachedTaxAmount - purchase.AppliedAmount != 0
				).GroupBy(
					purchase => purchase.CardId, 
					purchase => new { 
						CachedAmount = purchase.CachedAmount,
						CachedTaxAmount = purchase.CachedTaxAmount,
						AppliedAmount = purchase.AppliedAmount,
						DateOccurred = purchase.DateOccurred
					}
				).Select(
					purchases => new
					{
						CardId = purchases.Key,
						TotalDue = purchases.Sum(p => p.CachedAmount + p.CachedTaxAmount - p.AppliedAmount),
						Value0_30Null = purchases.Sum(p => (p.DateOccurred >= fromDate.AddDays(-30) ? p.CachedAmount + p.CachedTaxAmount - p.AppliedAmount : 0)),
						Value31_60Null = purchases.Sum(p => (p.DateOccurred < fromDate.AddDays(-30) && p.DateOccurred >= fromDate.AddDays(-60) ? p.CachedAmount + p.CachedTaxAmount - p.AppliedAmount : 0)),
						Value61_90Null = purchases.Sum(p => (p.DateOccurred < fromDate.AddDays(-60) && p.DateOccurred >= fromDate.AddDays(-90) ? p.CachedAmount + p.CachedTaxAmount - p.AppliedAmount : 0)),
						ValueOver90Null = purchases.Sum(p => (p.DateOccurred < fromDate.AddDays(-90) ? p.CachedAmount + p.CachedTaxAmount - p.AppliedAmount : 0))
					}
				);

				// An inner join drops balances whose card id matches no card. A null IsIndividual
				// takes CompanyName. TotalDue is kept even when it nets to zero.
				return efContext.GetTable<PCard>().Join(
					agedPayables,
					card => card.RecordID,
					total => total.CardId,
					(card, total) => new BusinessInsightsAgedPayableBySupplierSummary
					{
						CardName = (card.IsIndividual == true) 
										? card.Name + ", " + card.Name2 
										: card.CompanyName,
						TotalDue = total.TotalDue,
						Value0_30Null = (total.Value0_30Null != 0) ? total.Value0_30Null : (decimal?)null,
						Value31_60Null = (total.Value31_60Null != 0) ? total.Value31_60Null : (decimal?)null,
						Value61_90Null = (total.Value61_90Null != 0) ? total.Value61_90Null : (decimal?)null,
						ValueOver90Null = (total.ValueOver90Null != 0) ? total.ValueOver90Null : (decimal?)null
					}
				).ToList<IBusinessInsightsAgedPayableBySupplierSummary>();
			}
		}
	}
}
