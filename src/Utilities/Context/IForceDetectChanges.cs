namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// Asks the owning context to look at an entity for changes now.
    /// </summary>
    public interface IForceDetectChanges
    {
        void ForceDetectChanges();
    }
}
