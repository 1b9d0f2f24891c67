namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of a user audit entry, as stored in UserAudit.EventType.
    /// </summary>
    public enum UserAuditEventType
    {
        SignIn = 0,

        SignOut = 1,

        SignInFailed = 2
    }
}
