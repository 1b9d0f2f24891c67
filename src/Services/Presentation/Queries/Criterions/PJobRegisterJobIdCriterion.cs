/*
 * Builds a filter that matches PJobRegister rows whose JobId equals the id passed to the
 * constructor.
 */
using System;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Queries.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Queries.Criterions
{
    internal class PJobRegisterJobIdCriterion : InvocationCriterion<PJobRegister>
    {
        public PJobRegisterJobIdCriterion(int jobId)
        {
            // Captures jobId, so a criterion built with 7 matches only rows whose JobId is 7.
            Expression<Func<PJobRegister, bool>> exp = _ => _.JobId == jobId;
            SetExpression(exp);
        }
    }
}
