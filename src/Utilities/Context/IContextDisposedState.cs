namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// Tells whether a context has been disposed.
    /// </summary>
    public interface IContextDisposedState
    {
        bool IsDisposed { get; }
    }
}
