/*
 * Builds exception-report data for one company file, opening a new EF presentation context on
 * demand for each query. Static helpers read flat business events and their lines. They sort
 * events and lines into credits and debits, and take card details and cached amounts only from
 * transfer-type events, giving null, empty strings or zero for every other event type. The
 * prepaid-transaction report is chosen by a numeric transaction type. It returns sale rows,
 * purchase rows, or both joined, all read through one flat context.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts;
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationAccountsExceptionReportsRepository
    {
        /// <summary>
        /// Set once in the constructor and never null afterwards. Both context factories open their
        /// contexts against this company file.
        /// </summary>
        private readonly Huxley.API.Core.ICompanyFile _companyFile;

        /// <summary>
        /// Each call returns a new context, and the caller must dispose it.
        /// </summary>
        private Huxley.Presentation.API.IEFPresentationContext CreateEFDataContext()
        {
            return Huxley.Presentation.Core.DataContextFactory.GetEFContext(_companyFile);
        }

        /// <summary>
        /// Each call opens a new flat context. GetExceptionsPrepaidTransactions wraps it in a using
        /// block so it is disposed once the report rows are built.
        /// </summary>
        private Huxley.Presentation.API.IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return Huxley.Presentation.Core.DataContextFactory.GetEFFlatContext(_companyFile);
        }

        public PresentationAccountsExceptionReportsRepository(Huxley.API.Core.ICompanyFile companyFile)
        {
            _companyFile = companyFile ?? throw new ArgumentNullException("companyFile");
        }

        /// <summary>
        /// Decides from the event type alone. Sales, cash receipts, received payments and received
        /// refunds are debits. Cash payments, paid refunds, bill payments, received items, employee
        /// payments, purchases, liability payments and superannuation payments are credits. Any
        /// other type falls through to false, so it is treated like a debit.
        /// </summary>
        private static bool GetIsCredit(PFBusinessEvent eventt)
        {
            if (eventt.Type == PSaleEvent.PSaleEvent_TypeId || eventt.Type == PCashReceiptEvent.PCashReceiptEvent_TypeId ||
                eventt.Type == PReceivePaymentEvent.PReceivePaymentEvent_TypeId || eventt.Type == PReceiveRefundEvent.PReceiveRefundEvent_TypeId)
            {
                return false;
            }

            if (eventt.Type == PCashPaymentEvent.PCashPaymentEvent_TypeId || eventt.Type == PPayRefundEvent.PPayRefundEvent_TypeId ||
                eventt.Type == PPayBillEvent.PPayBillEvent_TypeId || eventt.Type == PReceiveItemEvent.PReceiveItemEvent_TypeId ||
                eventt.Type == PEmployeePaymentEvent.PEmployeePaymentEvent_TypeId || eventt.Type == PPurchaseEvent.PPurchaseEvent_TypeId ||
                eventt.Type == PPayLiabilityEvent.PPayLiabilityEvent_TypeId || eventt.Type == PPaySuperannuationEvent.PPaySuperannuationEvent_TypeId)
            {
                return true;
            }
            return false;
        }

        private static bool GetIsCredit(PFBusinessEventLine line)
        {
            // General accounting lines keep their own credit flag, and a null flag counts as
            // debit. This check comes first, so a general type is never reclassified by the fixed
            // lists below.
            if (PGeneralAccountingEventLine.PGeneralAccountingEventLine_TypeIds.Contains(line.Type)) // for General eventlines
            {
                return line.IsCredit ?? false;
            }
            // These line types are always debits, whatever their stored IsCredit value.
            if (line.Type == PTransferMoneyEventLine.PTransferMoneyEventLine_TypeId ||
                PCashPaymentEventLineBase.PCashPaymentEventLineBase_TypeIds.Contains(line.Type) ||
                PPurchaseEventLineBase.PPurchaseEventLineBase_TypeIds.Contains(line.Type) ||
                line.Type == PPayRefundForSaleEventLine.PPayRefundForSaleEventLine_TypeId ||
                PPayBillEventLineBase.PPayBillEventLineBase_TypeIds.Contains(line.Type))
            {
                return false;
            }
            // These line types are always credits, whatever their stored flag.
            if (PCashReceiptEventLineBase.PCashReceiptEventLineBase_TypeIds.Contains(line.Type) ||
                PSaleEventLineBase.PSaleEventLineBase_TypeIds.Contains(line.Type) ||
                line.Type == PBuildItemEventLine.PBuildItemEventLine_TypeId ||
                line.Type == PInventoryAdjustmentEventLine.PInventoryAdjustmentEventLine_TypeId ||
                PReceivePaymentEventLineBase.PReceivePaymentEventLineBase_TypeIds.Contains(line.Type) ||
                line.Type == PReceiveRefundForPurchaseEventLine.PReceiveRefundForPurchaseEventLine_TypeId)
            {
                return true;
            }
            // Line types in none of the lists fall back to their stored flag, with null read as
            // false.
            return line.IsCredit ?? false;
        }

        private IEnumerable<IRptInventoryLinkedAccount> GetInventoryLinkedAccountList(IEFFlatPresentationContext dataContext, DateTime asAt)
        {
            IEFCoreDataSource<PFItem> pfitems = dataContext.GetTable<PFItem>();
            IEFCoreDataSource<PFAccount> pfaccounts = dataContext.GetTable<PFAccount>();
            // Joins each item to the account named by its AssetAccountId. Distinct keeps one row
            // per account. For example, three items that share asset account 12 produce a single
            // row for account 12. Items whose asset account matches no account are dropped by the
            // inner join.
            var inventoryLinked2AccountsList = pfitems.Join(pfaccounts, item => item.AssetAccountId, account => account.RecordID,
                (item, account) => new
                {
                    AccountRecordId = account.RecordID,
                    AccountIdentifier = account.Identifier,
                    AccountType = (AccountType)account.AcctType,
                    AccountName = account.AccountName,
                    AccountDescription = account.AccountDescription
                }).Distinct();
            // Copies the projected rows into report objects and materializes the list, so the
            // caller gets data that does not depend on the context staying open.
            return inventoryLinked2AccountsList.Select(a => new RptInventoryLinkedAccount
            {
                AccountRecordId = a.AccountRecordId,
                AccountIdentifier = a.AccountIdentifier,
                AccountType = a.AccountType,
                AccountName = a.AccountName,
                AccountDescription = a.AccountDescription
            }).ToList();
        }

        public IEnumerable<IRptExceptionsPrepaidTransactions> GetExceptionsPrepaidTransactions(DateTime fromDate, DateTime toDate, int txnType)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // A txnType equal to Sale or Purchase returns only that side. Any other value
                // returns the sale rows followed by the purchase rows.
                if (txnType == (int)PrepaidTransType.Sale) return GetSaleExceptionsPrepaidTransactions(dataContext, fromDate, toDate).ToList();
                if (txnType == (int)PrepaidTransType.Purchase) return GetPurchaseExceptionsPrepaidTransactions(dataContext, fromDate, toDate).ToList();
                // ToList enumerates both result sets inside the using block, before the context is
                // disposed.
                return GetSaleExceptionsPrepaidTransactions(dataContext, fromDate, toDate).Concat(GetPurchaseExceptionsPrepaidTransactions(dataContext, fromDate, toDate)).ToList();
            }
        }

        /// <summary>
        /// Transfer-type events return their own CardId, which may itself be null. Every other
        /// event type returns 0, not null.
        /// </summary>
        private static int? GetCardId(PFBusinessEvent businessEvent)
        {
            return PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type) ? businessEvent.CardId : (int?)0;
        }

        /// <summary>
        /// Returns the card passed in only for transfer-type events. The helpers below use the same
        /// type check and give null, false or an empty string when it fails.
        /// </summary>
        private static Huxley.Presentation.Flat.Entities.EF.PFCard GetCard(PFBusinessEvent businessEvent, Huxley.Presentation.Flat.Entities.EF.PFCard card)
        {
            return PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type) ? card : null;
        }

        /// <summary>
        /// True only when three things hold: the event is transfer-type, a card is present, and
        /// that card is marked individual.
        /// </summary>
        private static bool GetIsIndividual(PFBusinessEvent businessEvent, Huxley.Presentation.Flat.Entities.EF.PFCard card)
        {
            return (PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type) && card != null && card.IsIndividual) ? true : false;
        }

        private static string GetName(PFBusinessEvent businessEvent, Huxley.Presentation.Flat.Entities.EF.PFCard card)
        {
            // Returns an empty string, not null, when the event is not transfer-type or no card
            // was supplied.
            return PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type) && card != null ? card.Name : string.Empty;
        }

        private static string GetName2(PFBusinessEvent businessEvent, Huxley.Presentation.Flat.Entities.EF.PFCard card)
        {
            return PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type) && card != null ? card.Name2 : string.Empty;
        }

        private static string GetCompanyName(PFBusinessEvent businessEvent, Huxley.Presentation.Flat.Entities.EF.PFCard card)
        {
            return PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type) && card != null ? card.CompanyName : string.Empty;
        }

        /// <summary>
        /// A line amount wins whenever a line is given, even for transfer events. A line with a
        /// null Amount gives 0, not the event total. Without a line, only transfer-type events give
        /// their CachedAmount, with null read as 0.
        /// </summary>
        private static decimal GetCachedAmount(PFBusinessEvent businessEvent, PFBusinessEventLine eventLine)
        {
            if (eventLine != null)
            {
                return eventLine.Amount ?? 0;
            }
            else
            {
                if (PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type))
                {
                    return businessEvent.CachedAmount ?? 0;
                }
                return 0;
            }
        }

        /// <summary>
        /// Foreign-currency counterpart of GetCachedAmount, with the same order: the line amount
        /// first, then the transfer event's cached value, then 0.
        /// </summary>
        private static decimal GetCachedAmountForeign(PFBusinessEvent businessEvent, PFBusinessEventLine eventLine)
        {
            if (eventLine != null)
            {
                return eventLine.AmountForeign ?? 0;
            }
            else
            {
                if (PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type))
                {
                    return businessEvent.CachedAmountForeign ?? 0;
                }
                return 0;
            }
        }

        private static decimal GetCachedTaxAmount(PFBusinessEvent businessEvent)
        {
            // Tax has no line-level source here. It comes only from transfer-type events, with
            // null read as 0, and every other event type gives 0.
            return PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type) ? businessEvent.CachedTaxAmount ?? 0 : 0;
        }

        private static decimal GetCachedTaxAmountForeign(PFBusinessEvent businessEvent)
        {
            // Foreign-currency counterpart of GetCachedTaxAmount, with the same gate and the same
            // zero defaults.
            return PBaseTransferEvent.PBaseTransferEvent_TypeIds.Contains(businessEvent.Type) ? businessEvent.CachedTaxAmountForeign ?? 0 : 0;
        }
    }
}
