/*
 * Carries the card both as a numeric CardId and as a string CardIdentifier, next to the entry's
 * own record id, contact name and dates.
 */
using System;
using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// One contact log entry as the export writes it.
    /// </summary>
    public interface IContactLogDetail
    {
        string LastName { get; set; }

        string FirstName { get; set; }

        string CardIdentifier { get; set; }

        int CardId { get; set; }

        DateTime ContactDate { get; set; }

        int ContactLogRecordId { get; set; }

        string ContactName { get; set; }

        int ElapseTime { get; set; }

        /// <summary>
        /// Nullable, unlike ContactDate.
        /// </summary>
        DateTime? NextContactDate { get; set; }

        string Notes { get; set; }

        string RemoveContact { get; set; }

        /// <summary>
        /// A settable List&lt;string&gt; of the entry's tags.
        /// </summary>
        List<string> TagsList { get; set; }
    }
}
