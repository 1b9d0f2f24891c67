/*
 * Describes one entry of a card's contact log as read-only values for a report: the entry's dates,
 * notes and elapsed time, beside the card's custom list and field texts. The Card property links
 * to an IRptCardSummary.
 */
using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// One contact log entry of a card, with the card's custom lists and fields.
    /// </summary>
    public interface IRptCardContactLog
    {
        int Id { get; }

        int CardRecID { get; }

        DateTime ContactDate { get; }

        /// <summary>
        /// Nullable, unlike ContactDate, so an entry can carry no follow-up date.
        /// </summary>
        DateTime? NextContactDate { get; }

        string Notes { get; }

        string ContactName { get; }

        int ElapseTime { get; }

        string Phone1 { get; }

        string CustomList1 { get; }

        string CustomList2 { get; }

        string CustomList3 { get; }

        string CustomField1 { get; }

        string CustomField2 { get; }

        string CustomField3 { get; }

        string AllValue { get; }

        int? CustomListRecId { get; }

        string CustName { get; }

        string CardIdentifier { get; }

        string CType { get; }

        string Identifier { get; }

        IRptCardSummary Card { get; }
    }
}
