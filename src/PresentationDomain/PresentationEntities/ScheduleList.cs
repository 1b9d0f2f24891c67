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

        /// <summary>
        /// The kind of transaction the template makes; a sale or purchase whose amount is below
        /// zero is a credit note.
        /// </summary>
        public TemplateType TemplateType
        {
            get
            {
                switch (TransactionType)
                {
                    case "Sale":
                        return TemplateAmount < 0 ? TemplateType.CreditNote : TemplateType.Invoice;
                    case "Purchase":
                        return TemplateAmount < 0 ? TemplateType.CreditNote : TemplateType.Bill;
                    case "SaleOrder":
                        return TemplateType.SaleOrder;
                    case "SaleQuote":
                        return TemplateType.SaleQuote;
                    case "PurchaseOrder":
                        return TemplateType.PurchaseOrder;
                    case "PurchaseQuote":
                        return TemplateType.PurchaseQuote;
                    case "CashPayment":
                        return TemplateType.SpendMoney;
                    case "CashReceipt":
                        return TemplateType.ReceiveMoney;
                    case "TransferMoney":
                        return TemplateType.TransferMoney;
                    default:
                        return TemplateType.GeneralJournalTransaction;
                }
            }
        }

        /// <summary>True once the schedule has no further occurrence.</summary>
        public bool IsExpired => NextDue == null;

        /// <summary>A copy of this schedule that can be moved on without moving this one.</summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Moves the schedule to its next occurrence by its frequency; a schedule that runs once
        /// (or whose frequency is unknown) has none and expires.
        /// </summary>
        public void Reschedule(ScheduleList schedule)
        {
            var due = schedule.NextDue;
            schedule.LastDue = due;
            schedule.NextDue = due == null ? null : NextOccurrence(due.Value, (ScheduleFrequency)(schedule.Frequency ?? (short)ScheduleFrequency.OneTimeOnly));
        }

        private static DateTime? NextOccurrence(DateTime due, ScheduleFrequency frequency)
        {
            switch (frequency)
            {
                case ScheduleFrequency.Daily:
                    return due.AddDays(1);
                case ScheduleFrequency.Weekly:
                    return due.AddDays(7);
                case ScheduleFrequency.Fortnightly:
                    return due.AddDays(14);
                case ScheduleFrequency.TwiceAMonth:
                    return due.AddDays(15);
                case ScheduleFrequency.Monthly:
                    return due.AddMonths(1);
                case ScheduleFrequency.Quarterly:
                    return due.AddMonths(3);
                case ScheduleFrequency.Yearly:
                    return due.AddYears(1);
                default:
                    return null;
            }
        }
    }
}
