namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// What one card owes or is owed, in four ageing periods; a period with nothing in it is null.
    /// </summary>
    public interface IBusinessInsightsAgedAnalysisByCardSummary
    {
        int CardRecordId { get; }

        string CardName { get; }

        decimal TotalDue { get; }

        decimal? Value0_30Null { get; }

        decimal? Value31_60Null { get; }

        decimal? Value61_90Null { get; }

        /// <summary>The oldest period.</summary>
        decimal? ValueOver90Null { get; }
    }
}
