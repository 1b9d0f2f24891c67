using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// An account of the chart of accounts as a list shows it.
    /// </summary>
    public class AccountSummary : IAccountSummary
    {
        public int Id { get; set; }

        public string Identifier { get; set; }

        public string Name { get; set; }

        public short AccountType { get; set; }

        public short SubAccountType { get; set; }

        public bool IsHeader { get; set; }

        public bool IsActive { get; set; }

        public int? ParentId { get; set; }
    }
}
