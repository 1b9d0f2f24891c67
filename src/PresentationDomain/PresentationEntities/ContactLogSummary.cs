/*
 * Holds one contact log entry of the card given by CardId; NextContactDate is nullable, so an
 * entry may set no follow-up.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// One contact log entry of a card.
    /// </summary>
    public class ContactLogSummary : IContactLogSummary
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public DateTime ContactDate { get; set; }

        public string ContactName { get; set; }

        /// <summary>
        /// ElapseTime is a plain int whose unit this class does not fix.
        /// </summary>
        public int ElapseTime { get; set; }

        public DateTime? NextContactDate { get; set; }

        public string Notes { get; set; }
    }
}
