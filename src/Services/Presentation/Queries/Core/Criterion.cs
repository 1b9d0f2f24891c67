/*
 * Lets filter conditions be combined with & and | into a tree of criteria. Nothing is built until
 * GetExpression is called; each node then asks its children for their expressions over the same
 * parameter and joins them with short-circuit AndAlso or OrElse.
 */
using System.Linq.Expressions;

namespace VALNEVIK.Huxley.Services.Presentation.Queries.Core {

    public abstract class Criterion : ICriterion {

        public static Criterion operator &(Criterion left, Criterion right) {
            return new AndCriterion(left, right);
        }

        public static Criterion operator |(Criterion left, Criterion right) {
            return new OrCriterion(left, right);
        }

        /// <summary>
        /// Every node passes the parameter it received to its children, so (a &amp; b) | c yields
        /// OrElse(AndAlso(a(e), b(e)), c(e)) over one lambda parameter.
        /// </summary>
        public abstract Expression GetExpression(ParameterExpression e);

        private class AndCriterion : Criterion {

            private readonly Criterion _left;
            private readonly Criterion _right;

            public AndCriterion(Criterion left, Criterion right) {
                _left = left;
                _right = right;
            }

            public override Expression GetExpression(ParameterExpression e) {
                return Expression.AndAlso(_left.GetExpression(e), _right.GetExpression(e));
            }
        }

        private class OrCriterion : Criterion {

            private readonly Criterion _left;
            private readonly Criterion _right;

            public OrCriterion(Criterion left, Criterion right) {
                _left = left;
                _right = right;
            }

            public override Expression GetExpression(ParameterExpression e) {
                return Expression.OrElse(_left.GetExpression(e), _right.GetExpression(e));
            }
        }
    }
}
