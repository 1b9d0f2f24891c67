namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One account budget of one month as the export writes it.
    /// </summary>
    public interface IAccountBudgetDetails
    {
        string AccountNumber { get; set; }

        string AccountName { get; set; }

        string IsHeader { get; set; }

        int Year { get; set; }

        int Month { get; set; }

        int PeriodNumber { get; set; }

        decimal Amount { get; set; }
    }
}
