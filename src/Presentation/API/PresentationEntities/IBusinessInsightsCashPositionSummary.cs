using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A bank or credit card account with its balance, for the cash position.
    /// </summary>
    public interface IBusinessInsightsCashPositionSummary
    {
        string AccountDescription { get; }

        decimal Balance { get; }

        /// <summary>BankAccount counts as cash, CreditCard as overdraft.</summary>
        SubAccountType SubType { get; }
    }
}
