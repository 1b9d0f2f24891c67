/*
 * Holds one referral-source row for a sales report: the source id and name, an amount in raw,
 * foreign and IAmount form, the foreign currency id and code, a card reference and an event
 * identifier.
 */
using System;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
	[Serializable]
	public class RptReferralSourceSummary : IRptReferralSourceSummary
	{
		public int Id { get; set; }
		public int GrandReferralSourceCacheId { get; set; }
		public int ReferrralSourceId { get; set; }
		public string ReferralSourceName { get; set; }
		public decimal Amount { get; set; }
		public decimal? AmountForeign { get; set; }
		public IAmount AmountValue { get; set; }
		public int? ForeignCurrencyId { get; set; }
		public string ForeignCurrencyCode { get; set; }
		public string ReferenceForCard { get; set; }
		public string EventIdentifier { get; set; }

	    /// <summary>
	    /// All values start at their defaults. Nothing here keeps AmountValue in step with Amount
	    /// and AmountForeign, so callers must set each one.
	    /// </summary>
	    public RptReferralSourceSummary()
		{
		}
	}
}
