/*
 * Holds one card's aged balance as plain settable values; the payable-by-supplier and
 * receivable-by-customer summaries inherit it without adding members.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// What one card owes or is owed, aged.
    /// </summary>
    public class BusinessInsightsAgedAnalysisByCardSummary : IBusinessInsightsAgedAnalysisByCardSummary
    {
        public int CardRecordId { get; set; }

        public string CardName { get; set; }

        public decimal TotalDue { get; set; }

        /// <summary>
        /// Each ageing bucket is nullable, so a period can carry no value rather than zero.
        /// </summary>
        public decimal? Value0_30Null { get; set; }

        public decimal? Value31_60Null { get; set; }

        public decimal? Value61_90Null { get; set; }

        public decimal? ValueOver90Null { get; set; }
    }
}
