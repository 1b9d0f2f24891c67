namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// What is done with a document when it is sent, as stored in the delivery columns.
    /// </summary>
    public enum DocumentAction
    {
    }
}
