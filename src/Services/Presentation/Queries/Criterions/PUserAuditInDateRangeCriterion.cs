/*
 * Selects PUserAudit records that occurred between two dates, as a composable criterion.
 */
using System;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Queries.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Queries.Criterions
{
    internal class PUserAuditInDateRangeCriterion : InvocationCriterion<PUserAudit>
    {
        public PUserAuditInDateRangeCriterion(DateTime from, DateTime to)
        {
            // Both bounds are inclusive, and from and to are captured into the expression tree.
            SetExpression(t => t.DateOccurred >= from && t.DateOccurred <= to);
        }
    }
}
