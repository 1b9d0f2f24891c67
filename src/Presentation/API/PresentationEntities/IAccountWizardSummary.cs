using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An account as the account setup wizard shows it, with its conversion opening balance.
    /// </summary>
    public interface IAccountWizardSummary
    {
        int Id { get; }

        int? ParentId { get; }

        string Identifier { get; }

        string AccountName { get; }

        SubAccountType SubType { get; }

        AccountType AcctType { get; }

        bool IsHeaderAccount { get; }

        bool IsInactiveAccount { get; }

        int Level { get; }

        decimal CurrentYearOpeningBalance { get; }

        decimal CurrentBalance { get; }
    }
}
