namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A purchase order as a list shows it.
    /// </summary>
    public interface IPurchaseOrderList
    {
    }
}
