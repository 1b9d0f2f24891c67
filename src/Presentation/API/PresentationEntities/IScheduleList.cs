using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A recurring (scheduled) transaction.
    /// </summary>
    public interface IScheduleList
    {
        string Name { get; }

        /// <summary>Null once the schedule has no further occurrence.</summary>
        DateTime? NextDue { get; }

        /// <summary>The amount of the transaction the template makes.</summary>
        decimal TemplateAmount { get; }

        TemplateType TemplateType { get; }
    }
}
