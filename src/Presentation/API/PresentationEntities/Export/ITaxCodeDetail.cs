namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One tax code (and one consolidated child code) as the export writes it.
    /// </summary>
    public interface ITaxCodeDetail
    {
        string Code { get; set; }

        string Description { get; set; }

        int CodeType { get; set; }

        double Rate { get; set; }

        string CollectedAccountId { get; set; }

        string PaidAccountId { get; set; }

        string LinkedCardId { get; set; }

        decimal Threshold { get; set; }

        string Children { get; set; }

        string IncludeInGstReturn { get; set; }
    }
}
