using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A bank or credit card account with its balance.
    /// </summary>
    public interface IBusinessInsightsBankAccountCreditCardSummary
    {
        int AccountId { get; }

        string AccountNumber { get; }

        string AccountName { get; }

        SubAccountType Type { get; }

        decimal CurrentBalance { get; }
    }
}
