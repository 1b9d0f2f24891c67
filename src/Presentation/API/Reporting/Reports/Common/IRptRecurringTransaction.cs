using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common
{
    /// <summary>
    /// A recurring transaction as the to-do list and the recurring transactions report show it.
    /// </summary>
    public interface IRptRecurringTransaction
    {
        DateTime? NextDue { get; }

        ScheduleFrequency Frequency { get; }
    }
}
