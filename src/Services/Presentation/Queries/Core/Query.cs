using System;
using System.Linq;
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Services.Presentation.Queries.Core {

    /// <summary>
    /// Orchestrator of Primitive Queries.
    /// <para/>
    /// This class facilitates to compose a query through simple equations.
    /// <para/>
    /// It combines its predicates into a single filter that can be applied to any IQueryable.
    /// </summary>
    /// <typeparam name="T">element type the query filters.</typeparam>
    public sealed class Query<T> : IQuery<T> {

        private readonly Expression<Func<T, bool>> _expression;

        /// <summary>
        /// This folds an array of N primitives into a single query, seeded with the constant true (base case).
        /// <para/>
        /// Effectively folds a collection of N primitve queries into a single boolean test;
        /// </summary>
        private static Expression<Func<T, bool>> Fold<TPrimitive>(TPrimitive[] collection, Func<TPrimitive, ParameterExpression, Expression> selector) {
            // One parameter is shared by all primitives, so the folded body forms a single lambda.
            var paramExp = Expression.Parameter(typeof (T), "_");
            Expression baseCase = Expression.Constant(true);
            // Every primitive is ANDed onto the constant true. With three primitives the body is
            // ((true && a) && b) && c, and an empty array matches every row.
            var lambdaBody = collection.Length == 0 ? baseCase :
                collection.Aggregate(baseCase, (_p, _c) => Expression.AndAlso(_p, selector(_c, paramExp)));
            return Expression.Lambda<Func<T, bool>>(lambdaBody, paramExp);
        }

        /// <summary>
        /// Creates a query that requires all of the given expressions to hold.
        /// </summary>
        public Query(params Expression<Func<T, bool>>[] expressions) {
            
            // Each expression is invoked with the shared parameter, which keeps each expression's
            // own parameter intact.
            _expression = Fold(
                    expressions,
                    (_e, _param) => Expression.Invoke(_e, _param));
        }
        
        public Query(params ICriterion[] criteria) {
            _expression = Fold(
                    criteria,
                    (_e, _param) => _e.GetExpression(_param));
	    }

		/// <summary>
		/// Applies this Query to the query.
		/// </summary>
		public IQueryable<T> DoQueryWhere(IQueryable<T> source){
			return source.Where(GetExpression());
		}

	    /// <summary>
		/// Applies this Query to the query.
		/// </summary>
		public int DoQueryCount(IQueryable<T> source){
			return source.Count(GetExpression());
		}

		/// <summary>
		/// Applies this Query to the query.
		/// </summary>
		public bool DoQueryAny(IQueryable<T> source){
			return source.Any(GetExpression());
		}
        
        private Expression<Func<T, bool>> GetExpression() {
            return _expression;
        }
    }
}
