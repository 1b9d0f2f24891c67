namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// Called by a navigation getter with the value that it is about to return.
    /// </summary>
    public interface ILoadInvoker
    {
        void Invoke(object loaded);

        /// <summary>
        /// As Invoke, naming the navigation's entity type (for a collection, its item type).
        /// </summary>
        void Invoke<TEntity>(object loaded);
    }
}
