/*
 * Serializable report row for a recurring transaction. It holds the card and transaction names,
 * the schedule type and frequency, the start, last-posted and next-due dates, and the schedule
 * itself. Every member is a plain settable property with no checks.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common
{
    [Serializable]
    public class RptRecurringTransaction : IRptRecurringTransaction
    {
        #region Interface IRptRecurringTransaction

        public string CardName { get; set; }

        public string TransactionName { get; set; }

        public ScheduleType Type { get; set; }

        public ScheduleFrequency Frequency { get; set; }

        public DateTime StartDate { get; set; }

        /// <summary>
        /// LastPosted and NextDue are nullable, unlike StartDate, so a row can carry no value for
        /// either.
        /// </summary>
        public DateTime? LastPosted { get; set; }

        public DateTime? NextDue { get; set; }

        public int ActionId { get; set; }

        public TemplateType TemplateType { get; set; }

        public int AlertType { get; set; }

        public int Remaining { get; set; }

        public IScheduleList RecurringSchedule { get; set; }

        public int LayoutType { get; set; }

        public int StatusType { get; set; }

        #endregion

        #region Implement ILookupKey

        /// <summary>
        /// TemplateId sits next to the lookup Id as a separate value, and nothing here ties the two
        /// together.
        /// </summary>
        public int TemplateId { get; set; }

        public int Id { get; set; }

        #endregion Implement ILookupKey

    }
}
