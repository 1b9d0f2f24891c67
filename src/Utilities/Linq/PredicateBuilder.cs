using System;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Utilities.Linq
{
    /// <summary>
    /// Joins conditions of LINQ queries into one condition that a query provider can still
    /// translate: the second condition's parameter is replaced by the first one's.
    /// </summary>
    public static class PredicateBuilder
    {
        /// <summary>A condition that every item meets, to AND further conditions on to.</summary>
        public static Expression<Func<T, bool>> True<T>()
        {
            return item => true;
        }

        /// <summary>left OR right.</summary>
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            var body = new ParameterReplacer(right.Parameters[0], left.Parameters[0]).Visit(right.Body);
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(left.Body, body), left.Parameters);
        }

        /// <summary>left AND right.</summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            var body = new ParameterReplacer(right.Parameters[0], left.Parameters[0]).Visit(right.Body);
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, body), left.Parameters);
        }

        private sealed class ParameterReplacer : ExpressionVisitor
        {
            private readonly ParameterExpression _from;
            private readonly ParameterExpression _to;

            public ParameterReplacer(ParameterExpression from, ParameterExpression to)
            {
                _from = from;
                _to = to;
            }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return node == _from ? _to : base.VisitParameter(node);
            }
        }
    }
}
