namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// The export mark of an inventoried item.
    /// </summary>
    public enum IsInventoried
    {
        I = 0
    }
}
