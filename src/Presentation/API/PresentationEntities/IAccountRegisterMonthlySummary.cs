namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// One account's figure for one month of the account register (or period 13): the closing
    /// balance for a balance sheet account, the month's movement for any other.
    /// </summary>
    public interface IAccountRegisterMonthlySummary
    {
        int AccountId { get; }

        int Year { get; }

        PAccountRegisterMonthsOfYear Month { get; }

        bool IsBalanceSheet { get; }

        decimal Value { get; }
    }
}
