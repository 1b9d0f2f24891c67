/*
 * Holds one user audit entry, with who, when, what kind of event and in which session, as settable
 * properties.
 */
using System;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// One entry of the user audit.
    /// </summary>
    public class UserAuditSummary : IUserAuditSummary
    {
        public int Id { get; set; }

        /// <summary>
        /// Nullable, so an entry can exist without a user id.
        /// </summary>
        public int? UserId { get; set; }

        public string UserName { get; set; }

        public DateTime DateOccurred { get; set; }

        public UserAuditEventType AuditEventType { get; set; }

        public Guid SessionId { get; set; }
    }
}
