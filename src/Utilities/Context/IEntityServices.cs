using System;
using Microsoft.EntityFrameworkCore.Infrastructure;

namespace VALNEVIK.Huxley.Utilities.Context
{
    /// <summary>
    /// The services that a context hands to an entity: lazy loading, the load invoker and forced
    /// change detection, with the entity's own key.
    /// </summary>
    public interface IEntityServices
    {
        int RealId { get; }

        void SetServices(Func<ILazyLoader> lazyLoader, Func<ILoadInvoker> loadInvoker, Func<IForceDetectChanges> forceDetectChanges);

        void ClearServices();

        void ForceDetectChanges();

        void ResetEntityId();
    }
}
