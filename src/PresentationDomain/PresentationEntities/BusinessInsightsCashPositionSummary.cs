/*
 * Holds one account's description, balance and sub-account type for the cash position view, as
 * plain settable properties.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An account of the cash position.
    /// </summary>
    public class BusinessInsightsCashPositionSummary : IBusinessInsightsCashPositionSummary
    {
        public string AccountDescription { get; set; }

        public decimal Balance { get; set; }

        /// <summary>
        /// SubType uses the same SubAccountType enum as the other account summaries.
        /// </summary>
        public SubAccountType SubType { get; set; }
    }
}
