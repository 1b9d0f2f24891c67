using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An account of one account type with its balance.
    /// </summary>
    public interface IBusinessInsightsAccountsByTypeSummary
    {
        string AccountNumber { get; }

        string AccountName { get; }

        SubAccountType Type { get; }

        decimal CurrentBalance { get; }
    }
}
