/*
 * Read-only shape of an account as attached to a journal line: its identity, type and subtype,
 * header flag, level in the chart with an optional parent, credit flag and two optional amounts.
 */
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts
{
    /// <summary>
    /// An account as a journal line shows it.
    /// </summary>
    public interface IRptAccountCustom
    {
        int Id { get; }

        string Identifier { get; }

        string AccountName { get; }

        string AccountDescription { get; }

        AccountType AccountType { get; }

        SubAccountType SubType { get; }

        bool IsHeader { get; }

        int Level { get; }

        int? ParentId { get; }

        bool IsCredit { get; }

        decimal? Amount01 { get; }

        decimal? Amount02 { get; }
    }
}
