using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An account as the account lists show it: its place in the chart, tax code, link and
    /// current balance.
    /// </summary>
    public interface IAccountsSummary
    {
        int Id { get; }

        int? ParentId { get; }

        string Identifier { get; }

        string AccountName { get; }

        SubAccountType SubType { get; }

        AccountType AcctType { get; }

        bool IsForeignCurrency { get; }

        bool IsHeaderAccount { get; }

        string TaxCode { get; }

        bool IsInactiveAccount { get; }

        int Level { get; }

        /// <summary>True when the account is linked as one of the company's default accounts.</summary>
        bool IsLinked { get; }

        DateTime? LastReconcileDate { get; }

        decimal CurrentBalance { get; }
    }
}
