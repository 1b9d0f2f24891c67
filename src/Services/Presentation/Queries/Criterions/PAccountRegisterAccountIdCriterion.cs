/*
 * Builds a filter that matches PAccountRegister rows whose AccountId equals the id passed to the
 * constructor.
 */
using System;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Queries.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Queries.Criterions
{
    internal class PAccountRegisterAccountIdCriterion : InvocationCriterion<PAccountRegister>
    {
        public PAccountRegisterAccountIdCriterion(int accountId)
        {
            // Built as an expression tree rather than a delegate; the captured accountId ties each
            // instance to one id.
            Expression<Func<PAccountRegister, bool>> exp = t => t.AccountId == accountId;
            SetExpression(exp);
        }
    }
}
