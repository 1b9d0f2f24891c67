namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The merge fields of a personalised letter to one card: its names, first address and custom values.
    /// </summary>
    public interface IPersonalisedLettersCardMergeSummary
    {
        int Id { get; }

        string CardID { get; }

        string CardName { get; }

        string Name { get; }

        string Name2 { get; }

        string CompanyName { get; }

        string Salutation { get; }

        string ContactName { get; }

        string Street { get; }

        string City { get; }

        string State { get; }

        string PostalCode { get; }

        string Country { get; }

        string Phone01 { get; }

        string Fax { get; }

        string Email { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string CustomField1 { get; }

        string CustomField2 { get; }

        string CustomField3 { get; }
    }
}
