namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export
{
    /// <summary>
    /// The export mark of a sold item.
    /// </summary>
    public enum IsSold
    {
        S = 0
    }
}
