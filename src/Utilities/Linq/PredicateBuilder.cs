using System;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Utilities.Linq
{
    /// <summary>
    /// Builds a filter condition step by step. The conditions are joined into one lambda over one
    /// parameter, so that a query provider can translate the result.
    /// </summary>
    public static class PredicateBuilder
    {
        /// <summary>A condition that every element meets: the start of a chain of And.</summary>
        public static Expression<Func<T, bool>> True<T>()
        {
            return item => true;
        }

        /// <summary>Both conditions.</summary>
        /// <summary>left OR right.</summary>
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            var body = new ParameterReplacer(right.Parameters[0], left.Parameters[0]).Visit(right.Body);
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(left.Body, body), left.Parameters);
        }

        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            ParameterExpression parameter = left.Parameters[0];
            Expression rightBody = new ParameterReplacer(right.Parameters[0], parameter).Visit(right.Body);
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, rightBody), parameter);
        }

        /// <summary>Puts one parameter in the place of another in an expression.</summary>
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
