/*
 * Pairs an overdue contact log entry with its card's name, type and five address slots, each an
 * IRptAddresses as in IRptCardAddresses. NextContactDate is nullable and ContactDate is not, so an
 * entry may have no follow-up date.
 */
using System;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// A contact whose recontact date has passed, with the card's addresses.
    /// </summary>
    public interface IRptToDoListOverdueContacts
    {
        int Id { get; }

        string CardName { get; }

        CardType Type { get; }

        DateTime ContactDate { get; }

        DateTime? NextContactDate { get; }

        string ContactName { get; }

        string Notes { get; }

        IRptAddresses Address1 { get; }

        IRptAddresses Address2 { get; }

        IRptAddresses Address3 { get; }

        IRptAddresses Address4 { get; }

        IRptAddresses Address5 { get; }

        int CardRecID { get; }
    }
}
