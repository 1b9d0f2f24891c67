using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One account budget of one month as the export writes it.
    /// </summary>
    public class AccountBudgetDetails : IAccountBudgetDetails
    {
        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        public string IsHeader { get; set; }

        public int Year { get; set; }

        public int Month { get; set; }

        public int PeriodNumber { get; set; }

        public decimal Amount { get; set; }
    }
}
