namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A purchase as the purchases register lists it.
    /// </summary>
    public interface IPurchaseRegisterSummary
    {
        int Id { get; }
    }
}
