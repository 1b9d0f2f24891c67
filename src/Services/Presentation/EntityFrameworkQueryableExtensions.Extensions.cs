/*
 * Exposes EF Core-style eager-loading extension methods (Include and ThenInclude) in the
 * presentation services namespace. Each one passes its arguments unchanged to the method of the
 * same name in the data access layer's EntityFrameworkQueryableExtensions and returns that result.
 * Code in this namespace therefore resolves these extension calls here.
 */
namespace VALNEVIK.Huxley.Services.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Query;

    public static class EntityFrameworkQueryableExtensions
    {
        /// <summary>
        /// Overload that takes the navigation path as a string. The EF Core NotParameterized
        /// attribute marks the path as a value that is not turned into a query parameter.
        /// </summary>
        public static IQueryable<TEntity> Include<TEntity>(this IQueryable<TEntity> source, [NotParameterized] string navigationPropertyPath) where TEntity : class
        {
            return VALNEVIK.Huxley.DataAccessLayer.EntityFrameworkQueryableExtensions.Include<TEntity>(source, navigationPropertyPath);
        }

        public static IIncludableQueryable<TEntity, TProperty> Include<TEntity, TProperty>(this IQueryable<TEntity> source,
            Expression<Func<TEntity, TProperty>> navigationPropertyPath) where TEntity : class
        {
            return VALNEVIK.Huxley.DataAccessLayer.EntityFrameworkQueryableExtensions.Include<TEntity, TProperty>(source, navigationPropertyPath);
        }

        /// <summary>
        /// Used when the previous Include or ThenInclude selected a collection. The lambda is
        /// applied to the collection's element type, TPreviousProperty, not to the collection
        /// itself.
        /// </summary>
        public static IIncludableQueryable<TEntity, TProperty> ThenInclude<TEntity, TPreviousProperty, TProperty>(
            this IIncludableQueryable<TEntity, IEnumerable<TPreviousProperty>> source, Expression<Func<TPreviousProperty, TProperty>> navigationPropertyPath)
            where TEntity : class
        {
            return VALNEVIK.Huxley.DataAccessLayer.EntityFrameworkQueryableExtensions.ThenInclude<TEntity, TPreviousProperty, TProperty>(source, navigationPropertyPath);
        }

        /// <summary>
        /// Used when the previous step selected a single reference. The lambda receives that
        /// property's value directly.
        /// </summary>
        public static IIncludableQueryable<TEntity, TProperty> ThenInclude<TEntity, TPreviousProperty, TProperty>(
            this IIncludableQueryable<TEntity, TPreviousProperty> source, Expression<Func<TPreviousProperty, TProperty>> navigationPropertyPath) where TEntity : class
        {
            return VALNEVIK.Huxley.DataAccessLayer.EntityFrameworkQueryableExtensions.ThenInclude<TEntity, TPreviousProperty, TProperty>(source, navigationPropertyPath);
        }
    }
}
