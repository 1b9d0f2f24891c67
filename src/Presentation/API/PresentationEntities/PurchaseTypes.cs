namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// The layout of the purchases the print and email list shows, by the kind of their lines.
    /// </summary>
    public enum PurchaseTypes
    {
        Service,
        Other,
        Professional
    }
}
