/*
 * Sums discount amounts from purchase-return settlement lines and builds the data used to print
 * laser cheques from payment events. The discount helper picks a line type from its generic
 * argument and totals local or foreign amounts over the given event or order ids. The two cheque
 * methods walk the requested form ids, classify each event through the presentation service and
 * pass one shared flat data context to per-event builders along with a type id. The liability line
 * reader joins one event's liability lines to their accounts in its own separate context.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Entities.Events;
using VALNEVIK.Huxley.API.Entities.PayrollAU;
using VALNEVIK.Huxley.BusinessLayer;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.VersionIndependent.Utilities;
using Export = VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using PBusinessEvent = VALNEVIK.Huxley.Presentation.Entities.EF.PBusinessEvent;
using static System.String;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
	/// <summary>
    /// Purchases Repository class that deals with reading Purchase Events.    
    /// </summary>
    public partial class PresentationPurchasesRepository
    {
        #region Accessing Database

        /// <summary>
        /// The generic argument only chooses which settlement line type and id column to filter on;
        /// any other type leaves the result null.
        /// </summary>
        private decimal? GetPurchaseEventDiscountHelper<T>(IEnumerable<int> ids, bool isForeign) where T : PBusinessEventLine
        {
            decimal? result = null;

            using (var dataContext = this.CreateEfFlatDataContext())
            {
                if (typeof(T) == typeof(PSettlePurchaseReturnToPurchaseEventLine))
                {
                    var discountLinesWithEventIds = dataContext.GetTable<PFBusinessEventLine>()
                        .Where(l => l.Type == PSettlePurchaseReturnToPurchaseEventLine.PSettlePurchaseReturnToPurchaseEventLine_TypeId)
                        .Where(l => l.PurchaseEventId != null)
                        .Where(l => ids.Contains(l.PurchaseEventId.Value));

                    // Testing Any first yields null instead of zero when no line matches, at the
                    // cost of a second query for the sum; for example, lines of 10 and 2.5 on ids
                    // {5, 7} give 12.5.
                    result = discountLinesWithEventIds.Any()
                        ? (isForeign ? discountLinesWithEventIds.Sum(l => l.AmountForeign) : discountLinesWithEventIds.Sum(l => l.Amount))
                        : (decimal?)null;
                }
                else if (typeof(T) == typeof(PSettlePurchaseReturnToPurchaseOrderLine))
                {
                    var discountLinesWithOrderIds = dataContext.GetTable<PFBusinessEventLine>()
                        .Where(l => l.Type == PSettlePurchaseReturnToPurchaseOrderLine.PSettlePurchaseReturnToPurchaseOrderLine_TypeId)
                        .Where(l => l.PurchaseOrderId != null)
                        .Where(l => ids.Contains(l.PurchaseOrderId.Value))
                        .GroupBy(_ => 1)
                        .Select(_ => new { Amount = _.Sum(x => x.Amount), AmountForeign = _.Sum(x => x.AmountForeign) })
                        .SingleOrDefault();

                    result = discountLinesWithOrderIds != null ? (isForeign ? discountLinesWithOrderIds.AmountForeign : discountLinesWithOrderIds.Amount) : null;
                }
            }

            return result;
        }

        #endregion

        #region Laser cheques
        internal IEnumerable<IFrmLaserCheque> GetLaserChequeDetails(IFormFilterParameters parameters)
        {
            var ids = parameters.FormIds;

            var list = new List<IFrmLaserCheque>();
            IPresentationService presentationService = new PresentationService(this.CompanyFile);
            using (var context = this.CreateEfFlatDataContext())
            {
                foreach (int id in ids)
                {
                    // Ids whose summary cannot be found are skipped rather than failing the whole
                    // batch.
                    IBaseBusinessEventSummary summary = presentationService.GetBaseBusinessEventSummaryById(id);
                    if (summary == null)
                        continue;
                    int typeId;
                    // Only pay-bill and cash-payment events produce a cheque, so the result can
                    // hold fewer entries than there are ids, in the same order as the ids.
                    if (summary.BusinessDomainType == typeof(IPayBillEvent))
                        typeId = PPayBillEvent.PPayBillEvent_TypeId;
                    else
                    {
                        if (summary.BusinessDomainType != typeof(ICashPaymentEvent))
                            continue;
                        typeId = PCashPaymentEvent.PCashPaymentEvent_TypeId;
                    }

                    // The one context opened above is reused for every id and disposed only after
                    // the loop ends.
                    list.Add(GetFrmLaserChequeForEventId(context, typeId, id));
                }

                return list;
            }
        }

        internal IEnumerable<IFrmLaserChequeRegular> GetLaserChequeRegularDetails(IFormFilterParameters parameters)
        {
            var ids = parameters.FormIds;

            var list = new List<IFrmLaserChequeRegular>();
            using (var context = this.CreateEfFlatDataContext())
            {
                IPresentationService presentationService = new PresentationService(this.CompanyFile);
                foreach (var id in ids)
                {
                    // The event row is loaded only to test whether a record with this id exists at
                    // all.
                    var payment = context.GetTable<PFBusinessEvent>()
                        .Where(bevent => bevent.RecordID == id)
                        .FirstOrDefault();

                    IBaseBusinessEventSummary summary = presentationService.GetBaseBusinessEventSummaryById(id);
                    // The liability check runs first. Any other id that has an event record is
                    // built with the cash-payment type id, whatever its domain type, while ids
                    // with no record are skipped.
                    if (summary != null && summary.BusinessDomainType == typeof(IPayLiabilityEvent))
                        list.Add(GetFrmLaserChequeRegularForEventId(context, PPayLiabilityEvent.PPayLiabilityEvent_TypeId, id));
                    else if (payment != null)
                        list.Add(GetFrmLaserChequeRegularForEventId(context, PCashPaymentEvent.PCashPaymentEvent_TypeId, id));
                }
            }

            return list;
        }

        /// <summary>
        /// Static, so it opens its own context from the company file passed in instead of using the
        /// repository's flat context.
        /// </summary>
        private static IEnumerable<IFrmLaserChequeRegularLine> GetLaserChequeRegularLineForLiability(ICompanyFile companyFile, int eventId)
        {
            using (var context = DataContextFactory.GetEFContext(companyFile))
            {
                // The inner join drops any liability line whose account id matches no account row.
                var query = from line in context.GetTable<PPayLiabilityEventLineBase>()
                            join account in context.GetTable<PAccount>() on line.AccountId equals account.RecordID
                            where line.ParentBusinessEventId == eventId
                            select new FrmLaserChequeRegularLine(account.AccountName,
                                                                 account.Identifier,
                                                                 line.Amount,
                                                                 line.Description,
                                                                 (short?)account.ChartLevel,
                                                                 (VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export.AccountType)account.AcctType);
                // ToList runs the query while the context is still open, so the lines stay usable
                // after it is disposed.
                var lines = query.ToList<IFrmLaserChequeRegularLine>();
                // An event with no lines yields null rather than an empty sequence, so callers
                // must check for null.
                return lines.Any() ? lines : null;
            }
        }
        #endregion
    }
}
