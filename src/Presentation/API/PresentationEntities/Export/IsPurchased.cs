namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// The export mark of a bought item.
    /// </summary>
    public enum IsPurchased
    {
        B = 0
    }
}
