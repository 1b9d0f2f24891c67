using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A recurring transaction: a schedule and the action it runs, with the template that the
    /// action creates the transaction from.
    /// </summary>
    public class ScheduleList : IScheduleList
    {
        /// <summary>The schedule.</summary>
        public int RecordId { get; set; }

        public int ActionId { get; set; }

        public string Name { get; set; }

        /// <summary>Null for a schedule that runs only once.</summary>
        public short? Frequency { get; set; }

        public DateTime? NextDue { get; set; }

        public DateTime? LastDue { get; set; }

        /// <summary>The kind of transaction the action creates, e.g. Sale or CashPayment.</summary>
        public string TransactionType { get; set; }

        public int? TemplateId { get; set; }

        public decimal TemplateAmount { get; set; }

        public int? AccountId { get; set; }

        public int? CardRecordId { get; set; }

        /// <summary>The user the reminder is for; null for every user.</summary>
        public int? UserId { get; set; }

        public bool NotifyUser { get; set; }
    }
}
