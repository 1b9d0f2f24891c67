using System;
using VALNEVIK.Huxley.API.Enums;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// One entry of the user audit: a user's sign-in, sign-out or other audited event.
    /// </summary>
    public interface IUserAuditSummary
    {
        int Id { get; }

        int? UserId { get; }

        string UserName { get; }

        DateTime DateOccurred { get; }

        UserAuditEventType AuditEventType { get; }

        Guid SessionId { get; }
    }
}
