namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A card as the reports show it: its name, identifiers and custom lists and fields.
    /// </summary>
    public interface IRptCardSummary
    {
        int Id { get; }

        string CardIdentifier { get; }

        bool IsIndividual { get; }

        string Name { get; }

        string Name2 { get; }

        string CompanyName { get; }

        /// <summary>The card's tags, joined.</summary>
        string Identifier { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string CustomField1 { get; }

        string CustomField2 { get; }

        string CustomField3 { get; }
    }
}
