namespace VALNEVIK.Huxley.Services.Presentation.Core
{
    using VALNEVIK.Huxley.Utilities.Context;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.Services.Core;
    using VALNEVIK.Huxley.ServiceModel;

    /// <summary>
    /// Values run in order: not started, in progress, done.
    /// </summary>
    public enum PLTransformationStatus
    {
        NotStarted = 0,
        InProgress = 1,
        Done = 2
    }

}
