using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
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
        /// The recurring transactions made by the template actions of one kind: one for each
        /// schedule of each action (an action with no schedule still gives one), with its
        /// frequency, next due date and remaining times. The layout of the template and the
        /// name of its card are looked up only when asked for.
        /// </summary>
        private IEnumerable<IRptRecurringTransaction> GetRecurringTransactionsByType<T>(TemplateType templateType, bool getLayout, bool getCardName)
            where T : PCreateFromTemplateAction
        {
            using (IEFPresentationContext dataContext = CreateEFDataContext())
            {
                var actions = dataContext.GetTable<PAction>().OfType<T>()
                    .Include(a => a.ScheduleAction).ThenInclude(sa => sa.Schedule)
                    .OrderBy(a => a.RecordID)
                    .ToList();

                return actions
                    .SelectMany(a => a.ScheduleAction.Select(sa => sa.Schedule).DefaultIfEmpty(), (action, schedule) =>
                    {
                        var periodic = schedule as PPeriodicSchedule;
                        return (IRptRecurringTransaction)new RptRecurringTransaction
                        {
                            Id = action.RecordID,
                            ActionId = action.RecordID,
                            TemplateId = action.RecordID,
                            TransactionName = action.Description,
                            TemplateType = templateType,
                            Type = (ScheduleType)(schedule?.Type ?? 0),
                            Frequency = periodic != null ? (ScheduleFrequency)periodic.Frequency : ScheduleFrequency.OneTimeOnly,
                            StartDate = periodic?.StartDate ?? schedule?.CreationDate ?? default,
                            LastPosted = periodic?.LastDue,
                            NextDue = schedule?.NextDue,
                            Remaining = periodic?.RemainingTimes ?? 0,
                            AlertType = action.NotifyUser ? 1 : 0,
                            LayoutType = getLayout ? GetTemplateLayoutByActionId(dataContext, templateType, action.RecordID) : 0,
                            CardName = getCardName ? GetTemplateCardNameByActionId(dataContext, templateType, action.RecordID) : null
                        };
                    })
                    .ToList();
            }
        }

        /// <summary>The layout of the template behind the action; 0 for the kinds that have none.</summary>
        private short GetTemplateLayoutByActionId(IEFPresentationContext dataContext, TemplateType templateType, int actionId)
        {
            switch (templateType)
            {
                case TemplateType.Sale:
                    return GetSaleEventTemplateLayoutByActionId(dataContext, actionId);
                case TemplateType.SaleOrder:
                    return GetSaleOrderTemplateLayoutByActionId(dataContext, actionId);
                case TemplateType.SaleQuote:
                    return GetSaleQuoteTemplateLayoutByActionId(dataContext, actionId);
                case TemplateType.Purchase:
                    return GetPurchaseEventTemplateLayoutByActionId(dataContext, actionId);
                case TemplateType.PurchaseOrder:
                    return GetPurchaseOrderTemplateLayoutByActionId(dataContext, actionId);
                case TemplateType.PurchaseQuote:
                    return GetPurchaseQuoteTemplateLayoutByActionId(dataContext, actionId);
                default:
                    return 0;
            }
        }
    }
}
