/*
 * Supplies a LINQ expression built over a given parameter, for use in larger expression trees.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Queries.Core
{
	using System.Linq.Expressions;

	public interface ICriterion
	{
		Expression GetExpression(ParameterExpression e);
	}
}
