using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A default account setting: the account the company uses for one purpose.
    /// </summary>
    public class DefaultAccountSummary : IDefaultAccountSummary
    {
        public int Id { get; set; }

        public int AccountIndex { get; set; }

        public int? AccountId { get; set; }

        public string AccountIdentifier { get; set; }

        public string AccountName { get; set; }

        public bool IsNeeded { get; set; }
    }
}
