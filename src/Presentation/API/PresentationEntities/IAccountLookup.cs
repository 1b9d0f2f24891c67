namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An account as a pick list shows it.
    /// </summary>
    public interface IAccountLookup : ILookupKey
    {
        /// <summary>The account number as the user sees it.</summary>
        string Identifier { get; }

        string AccountName { get; }

        /// <summary>The account type as stored.</summary>
        short AccountTypeSQLValue { get; }

        /// <summary>The sub-account type as stored.</summary>
        short SubTypeSQLValue { get; }

        bool IsHeader { get; }

        /// <summary>False for a header account and one that posting is disabled for.</summary>
        bool IsPostable { get; }

        bool IsSystem { get; }

        bool IsImmutable { get; }

        bool IsVisible { get; }

        decimal CurrentBalance { get; }

        decimal CurrentBalanceForeign { get; }

        decimal OpeningBalance { get; }

        int? ForeignCurrencyId { get; }

        byte[] ChangeCtr { get; }
    }
}
