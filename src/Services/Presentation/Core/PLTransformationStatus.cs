/*
 * Tracks a transformation's progress; zero, the default, is NotStarted.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Core
{

    public enum PLTransformationStatus
    {
        NotStarted = 0,
        InProgress = 1,
        Done = 2
    }

}
