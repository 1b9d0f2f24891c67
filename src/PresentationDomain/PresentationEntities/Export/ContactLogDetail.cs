/*
 * Holds one contact log entry with its card, contact date, elapsed time, optional next contact
 * date, notes and tags for export.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export
{
    /// <summary>
    /// One contact log entry as the export writes it.
    /// </summary>
    public class ContactLogDetail : IContactLogDetail
    {
        public string LastName { get; set; }

        public string FirstName { get; set; }

        public string CardIdentifier { get; set; }

        public int CardId { get; set; }

        public DateTime ContactDate { get; set; }

        public int ContactLogRecordId { get; set; }

        public string ContactName { get; set; }

        public int ElapseTime { get; set; }

        /// <summary>
        /// Nullable, so an entry can have no follow-up date.
        /// </summary>
        public DateTime? NextContactDate { get; set; }

        public string Notes { get; set; }

        /// <summary>
        /// RemoveContact is a string flag, not a bool.
        /// </summary>
        public string RemoveContact { get; set; }

        /// <summary>
        /// The list is not initialised here, so it is null until set.
        /// </summary>
        public List<string> TagsList { get; set; }
    }
}
