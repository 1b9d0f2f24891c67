using VALNEVIK.Huxley.IAPI.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs
{
    /// <summary>
    /// A job as a report shows it; its Id (from IEntity) is the job's record key.
    /// </summary>
    public interface IRptJob : IEntity
    {
    }
}
