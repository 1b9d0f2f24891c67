using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Entities;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.BusinessLayer.Cards
{
    /// <summary>
    /// The application's card balance and history service: reads the balance and payment history
    /// of a card from its CardBalanceAndHistory record.
    /// </summary>
    [RegisterProfiledType(typeof(ICardBalanceAndHistoryService))]
    public class CardBalanceAndHistoryService : PresentationServiceBase, ICardBalanceAndHistoryService
    {
        public CardBalanceAndHistoryService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        /// <summary>
        /// The balance of the card and the average days it took to pay (0 when nothing was paid);
        /// null when the card has no record.
        /// </summary>
        public ICardBalanceAndHistory GetItemByCardId(int cardId)
        {
            using (var context = DataContextFactory.GetEFContext(CompanyFile))
            {
                IQueryable<PCardBalanceAndHistory> rows = context.GetTable<PCardBalanceAndHistory>();
                var row = rows.Where(r => r.CardId == cardId)
                    .Select(r => new { r.CurrentBalance, r.HistoryTotalDaysToPay, r.HistoryTotalNumberPaid })
                    .FirstOrDefault();
                return row == null
                    ? null
                    : new CardBalanceAndHistory(row.CurrentBalance,
                        row.HistoryTotalNumberPaid == 0 ? 0 : row.HistoryTotalDaysToPay / row.HistoryTotalNumberPaid);
            }
        }
    }
}
