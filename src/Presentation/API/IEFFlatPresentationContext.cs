/*
 * Declares a disposable query context that returns EF Core data sources for flat presentation
 * entities and IQueryable queries for any class type.
 */
namespace VALNEVIK.Huxley.Presentation.API
{
    using System;
    using System.Linq;

    using VALNEVIK.Huxley.Utilities.Context;
    
    public interface IEFFlatPresentationContext : IDynamicQueryContext, IDisposable
    {
        IEFCoreDataSource<TEntity> GetTable<TEntity>() where TEntity : class, IEFFlatPresentationEntity;
        IQueryable<TQuery> GetQuery<TQuery>() where TQuery : class;
    }
}
