namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// A load invoker that does nothing with what a navigation returns.
    /// </summary>
    public sealed class NullLoadInvoker : ILoadInvoker
    {
        public static readonly NullLoadInvoker Instance = new NullLoadInvoker();

        private NullLoadInvoker()
        {
        }

        public void Invoke(object loaded)
        {
        }

        public void Invoke<TEntity>(object loaded)
        {
        }
    }
}
