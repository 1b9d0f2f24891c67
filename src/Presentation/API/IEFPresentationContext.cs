namespace VALNEVIK.Huxley.Presentation.API
{
    using System;
    using System.Linq;

    using VALNEVIK.Huxley.Utilities.Context;
    
    /// <summary>
    /// represents a stateful instance of the EF data context, that holds onto the current entity objects being compiled in the context manager.
    /// </summary>
    public interface IEFPresentationContext : IDynamicQueryContext, IDisposable
    {
        /// <summary>
        /// Only presentation entities can be fetched as tables; GetQuery takes any reference type.
        /// </summary>
        IEFCoreDataSource<TEntity> GetTable<TEntity>() where TEntity : class, IEFPresentationEntity;
        IQueryable<TQuery> GetQuery<TQuery>() where TQuery : class;
    }
    
}
