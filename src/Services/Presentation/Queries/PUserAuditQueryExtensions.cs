using System;
using System.Linq;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Queries.Core;
using VALNEVIK.Huxley.Services.Presentation.Queries.Criterions;

namespace VALNEVIK.Huxley.Services.Presentation.Queries
{
    /// <summary>
    /// Filters over the user audit, built from the query criteria.
    /// </summary>
    internal static class PUserAuditQueryExtensions
    {
        /// <summary>The entries whose DateOccurred lies in the range, both ends included.</summary>
        internal static IQueryable<PUserAudit> WhereDateOccurredIsInDateRange(this IQueryable<PUserAudit> source, DateTime from, DateTime to)
        {
            return new Query<PUserAudit>(new PUserAuditInDateRangeCriterion(from, to)).DoQueryWhere(source);
        }
    }
}
