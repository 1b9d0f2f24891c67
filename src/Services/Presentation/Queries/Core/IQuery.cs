/*
 * Applies one query condition to an IQueryable source in three ways: as a filtered query, as a
 * count of matches, or as a check for any match.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Queries.Core
{
    using System;
    using System.Linq;

    using VALNEVIK.Huxley.PresentationDomain;
    using VALNEVIK.Huxley.Utilities.Context;
    
    public interface IQuery<T>
    {
        IQueryable<T> DoQueryWhere(IQueryable<T> source);
        Int32 DoQueryCount(IQueryable<T> source);
        Boolean DoQueryAny(IQueryable<T> source);
    }
}
