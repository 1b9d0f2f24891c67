namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A recurring (scheduled) transaction.
    /// </summary>
    public interface IScheduleList
    {
    }
}
