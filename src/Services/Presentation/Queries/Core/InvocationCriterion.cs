/*
 * Holds a typed predicate that a subclass stores through SetExpression, and exposes it as an
 * invocation of that lambda on the given parameter.
 */
using System;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Services.Presentation.Queries.Core {
	public abstract class InvocationCriterion<T> : Criterion {
        private Expression<Func<T, bool>> _expression;

        protected void SetExpression(Expression<Func<T, bool>> e) {
			_expression = e;
		}

		public sealed override Expression GetExpression(ParameterExpression e) {
			return Expression.Invoke(_expression, e);
		}
	}
}
