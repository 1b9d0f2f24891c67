namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// How a recurring transaction is recorded when it falls due.
    /// </summary>
    public enum ScheduleType
    {
    }
}
