/*
 * Builds the recurring-transaction report rows for one kind of template action. It joins the
 * schedule-to-action links with their schedules and with the actions of type T, loads the pairs,
 * sorts them in memory and maps each pair to a row. A periodic schedule supplies the frequency,
 * start, last due date and remaining count; any other schedule becomes a one-time row dated at its
 * creation. LayoutOf and GetTemplateCardNameByActionId reuse the open context, so they run inside
 * its using block, and StatusTypeOf maps the template type to the row's status filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationCommonReportsRepository
    {
        /// <summary>
        /// The recurring transactions whose action is of type T: one row a schedule, soonest due
        /// first; with getLayout the template's layout, with getCardName its card's name.
        /// </summary>
        private IEnumerable<IRptRecurringTransaction> GetRecurringTransactionsByType<T>(TemplateType templateType, bool getLayout, bool getCardName) where T : PCreateFromTemplateAction
        {
            // The context is disposed when this block ends, so the per-row layout and card-name
            // lookups must finish before the list is returned.
            using (IEFPresentationContext context = CreateEFDataContext())
            {
                IQueryable<PScheduleAction> scheduleActions = context.GetTable<PScheduleAction>();
                IQueryable<PSchedule> schedules = context.GetTable<PSchedule>();
                IQueryable<PAction> actions = context.GetTable<PAction>();
                // The joins yield one pair per link, so a schedule linked to two T actions gives
                // two rows with the same Id; OfType drops links whose action is not a T.
                var pairs = (from scheduleAction in scheduleActions
                             join schedule in schedules on scheduleAction.ScheduleId equals schedule.RecordID
                             join action in actions.OfType<T>() on scheduleAction.ActionId equals action.RecordID
                             select new { schedule, action }).ToList();

                var result = new List<IRptRecurringTransaction>();
                // Sorting runs on the loaded list, and the schedule id breaks ties so equal due
                // dates keep a fixed order: schedules 7 and 4 due the same day come out 4 then 7.
                foreach (var pair in pairs.OrderBy(p => p.schedule.NextDue).ThenBy(p => p.schedule.RecordID))
                {
                    // Null for a non-periodic schedule, which then gets OneTimeOnly, its
                    // CreationDate as StartDate, no LastPosted and Remaining 0.
                    var periodic = pair.schedule as PPeriodicSchedule;
                    var row = new RptRecurringTransaction
                    {
                        Id = pair.schedule.RecordID,
                        ActionId = pair.action.RecordID,
                        TransactionName = pair.schedule.Name,
                        TemplateType = templateType,
                        Frequency = periodic != null ? (ScheduleFrequency)periodic.Frequency : ScheduleFrequency.OneTimeOnly,
                        StartDate = periodic != null ? periodic.StartDate : pair.schedule.CreationDate,
                        LastPosted = periodic?.LastDue,
                        NextDue = pair.schedule.NextDue,
                        Remaining = periodic?.RemainingTimes ?? 0,
                        AlertType = pair.action.NotifyUser ? 1 : 0,
                        StatusType = StatusTypeOf(templateType)
                    };
                    // Each flag adds a separate query per row, so leaving them off keeps the
                    // report to the single join.
                    if (getLayout)
                    {
                        row.LayoutType = LayoutOf(context, templateType, pair.action.RecordID);
                    }
                    if (getCardName)
                    {
                        row.CardName = GetTemplateCardNameByActionId(context, templateType, pair.action.RecordID);
                    }
                    result.Add(row);
                }
                return result;
            }
        }

        /// <summary>The status filter a template type answers to: 3 for invoices and bills, 2 for orders, 1 for quotes, 0 otherwise.</summary>
        private static int StatusTypeOf(TemplateType templateType)
        {
            // Sale and purchase share a value, as do the order pair and the quote pair; any other
            // template type falls to 0.
            switch (templateType)
            {
                case TemplateType.Sale:
                case TemplateType.Purchase:
                    return 3;
                case TemplateType.SaleOrder:
                case TemplateType.PurchaseOrder:
                    return 2;
                case TemplateType.SaleQuote:
                case TemplateType.PurchaseQuote:
                    return 1;
                default:
                    return 0;
            }
        }

        /// <summary>The layout of a sale or purchase template; 0 for the other templates.</summary>
        private int LayoutOf(IEFPresentationContext context, TemplateType templateType, int actionId)
        {
            // Each template type reads its layout through its own lookup, and types without one
            // give 0.
            switch (templateType)
            {
                case TemplateType.Sale: return GetSaleEventTemplateLayoutByActionId(context, actionId);
                case TemplateType.SaleOrder: return GetSaleOrderTemplateLayoutByActionId(context, actionId);
                case TemplateType.SaleQuote: return GetSaleQuoteTemplateLayoutByActionId(context, actionId);
                case TemplateType.Purchase: return GetPurchaseEventTemplateLayoutByActionId(context, actionId);
                case TemplateType.PurchaseOrder: return GetPurchaseOrderTemplateLayoutByActionId(context, actionId);
                case TemplateType.PurchaseQuote: return GetPurchaseQuoteTemplateLayoutByActionId(context, actionId);
                default: return 0;
            }
        }
    }
}
