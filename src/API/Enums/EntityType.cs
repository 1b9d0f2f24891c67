namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// Kinds of entity of the company file, as the item list filters pass them to their SQL text.
    /// </summary>
    public enum EntityType : short
    {
        Item = 1
    }
}
