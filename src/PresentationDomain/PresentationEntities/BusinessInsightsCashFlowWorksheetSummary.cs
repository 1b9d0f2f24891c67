/*
 * Holds one cash flow worksheet row as settable properties with no calculation; the four amounts
 * are nullable, so a row can leave any of them unset.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A row of the cash flow worksheet.
    /// </summary>
    public class BusinessInsightsCashFlowWorksheetSummary : IBusinessInsightsCashFlowWorksheetSummary
    {
        public string Description { get; set; }

        public DateTime Date { get; set; }

        public DateTime DueDate { get; set; }

        public decimal? Amount { get; set; }

        public decimal? MoneyIn { get; set; }

        public decimal? MoneyOut { get; set; }

        /// <summary>
        /// CashAvailable is stored as given, not derived from MoneyIn and MoneyOut here.
        /// </summary>
        public decimal? CashAvailable { get; set; }
    }
}
