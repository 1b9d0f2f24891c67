// Stands in for the runtime's DynamicQuery<T>: a field query whose rows are projected to T.
using System;

namespace SD.LLBLGen.Pro.QuerySpec;

/// <summary>
/// A <see cref="DynamicQuery"/> with the projector that turns each fetched row into a <typeparamref name="T"/>.
/// </summary>
public class DynamicQuery<T> : DynamicQuery
{
    internal DynamicQuery(Func<ProjectionRow, T> projector)
    {
        Projector = projector;
    }

    internal Func<ProjectionRow, T> Projector { get; }
}
