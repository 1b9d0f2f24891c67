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
        /// One row per allocation line (a line with an account) of each spend money transaction,
        /// in date, transaction and line order: the bank account paid from, the payee and the
        /// allocation. Account identifiers are as stored; the caller formats them.
        /// </summary>
        public IEnumerable<ICashPaymentDetail> GetCashPayments(IEFFlatPresentationContext dataContext)
        {
            return AllocationLines(dataContext, PCashPaymentEvent.PCashPaymentEvent_TypeId)
                .Select(l => new CashPaymentDetail
                {
                    AccountId = l.BusinessEvent.Account.Identifier,
                    PaymentNumber = l.BusinessEvent.Description,
                    DateOccurred = l.BusinessEvent.DateOccurred,
                    CardName = l.BusinessEvent.Card.IsIndividual ? l.BusinessEvent.Card.Name + ", " + l.BusinessEvent.Card.Name2 : l.BusinessEvent.Card.CompanyName,
                    Memo = l.BusinessEvent.Memo,
                    AllocationAccountId = l.Account.Identifier,
                    Amount = l.Amount ?? 0m,
                    JobId = l.Job.Identifier,
                    AllocationMemo = l.Description
                })
                .Cast<ICashPaymentDetail>()
                .ToList();
        }

        /// <summary>
        /// One row per allocation line (a line with an account) of each receive money transaction,
        /// in date, transaction and line order: the account deposited to, the payer and the
        /// allocation. Account identifiers are as stored; the caller formats them.
        /// </summary>
        public IEnumerable<ICashReceiptDetail> GetCashReceipts(IEFFlatPresentationContext dataContext)
        {
            return AllocationLines(dataContext, PCashReceiptEvent.PCashReceiptEvent_TypeId)
                .Select(l => new CashReceiptDetail
                {
                    AccountId = l.BusinessEvent.Account.Identifier,
                    ReceiptNumber = l.BusinessEvent.Description,
                    DateOccurred = l.BusinessEvent.DateOccurred,
                    CardName = l.BusinessEvent.Card.IsIndividual ? l.BusinessEvent.Card.Name + ", " + l.BusinessEvent.Card.Name2 : l.BusinessEvent.Card.CompanyName,
                    Memo = l.BusinessEvent.Memo,
                    AllocationAccountId = l.Account.Identifier,
                    Amount = l.Amount ?? 0m,
                    JobId = l.Job.Identifier,
                    AllocationMemo = l.Description
                })
                .Cast<ICashReceiptDetail>()
                .ToList();
        }

        /// <summary>The allocation lines (lines with an account) of one kind of transaction, in date, transaction and line order.</summary>
        private static IQueryable<PFBusinessEventLine> AllocationLines(IEFFlatPresentationContext dataContext, int eventType)
        {
            IQueryable<PFBusinessEventLine> lines = dataContext.GetTable<PFBusinessEventLine>();
            return lines
                .Where(l => l.BusinessEvent.Type == eventType && l.AccountId != null)
                .OrderBy(l => l.BusinessEvent.DateOccurred)
                .ThenBy(l => l.ParentBusinessEventId)
                .ThenBy(l => l.LineNumber);
        }
    }
}
