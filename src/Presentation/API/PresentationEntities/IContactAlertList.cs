namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A card whose contact log asks for it to be contacted again.
    /// </summary>
    public interface IContactAlertList
    {
    }
}
