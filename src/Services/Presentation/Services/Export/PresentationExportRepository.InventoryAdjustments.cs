using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// One row per line of each inventory adjustment, in date, adjustment and line order: the
        /// item, the quantity and unit cost, and the account the amount is allocated to. Account
        /// identifiers are as stored; the caller formats them.
        /// </summary>
        public IEnumerable<IInventoryAdjustmentDetail> GetInventoryAdjustments(IEFFlatPresentationContext dataContext)
        {
            IQueryable<PFBusinessEventLine> lines = dataContext.GetTable<PFBusinessEventLine>();
            return lines
                .Where(l => l.BusinessEvent.Type == PInventoryAdjustmentEvent.PInventoryAdjustmentEvent_TypeId)
                .OrderBy(l => l.BusinessEvent.DateOccurred)
                .ThenBy(l => l.ParentBusinessEventId)
                .ThenBy(l => l.LineNumber)
                .Select(l => new InventoryAdjustmentDetail
                {
                    JournalNumber = l.BusinessEvent.Description,
                    DateOccurred = l.BusinessEvent.DateOccurred,
                    Memo = l.BusinessEvent.Memo,
                    ItemNumber = l.Item.ItemNumber,
                    Quantity = l.UnitCount ?? 0m,
                    UnitCost = l.UnitAmount ?? 0m,
                    Amount = l.Amount ?? 0m,
                    AccountId = l.Account.Identifier,
                    JobId = l.Job.Identifier,
                    AllocationMemo = l.Description
                })
                .Cast<IInventoryAdjustmentDetail>()
                .ToList();
        }
    }
}
