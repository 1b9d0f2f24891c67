/*
 * Gathers the debit and credit lines posted against one card that match a set of search filters.
 * The single method opens one adapter and builds nineteen LLBLGen QuerySpec queries from helper
 * members of this partial class. All the queries share the same card, date, journal type, amount,
 * memo and period-13 filters, and each is fetched in turn. The result sets are merged with Union,
 * narrowed in memory by the event ID range when one is given, and sorted by date, source journal,
 * event identifier and line before the list is returned.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.DataAccessLayer.LLBLGen.Repositories;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
    using SD.LLBLGen.Pro.ORMSupportClasses;
    using SD.LLBLGen.Pro.QuerySpec;
    using SD.LLBLGen.Pro.QuerySpec.Adapter;

    internal static partial class PresentationFindTransactionRepository
    {
        /// <summary>
        /// Returns a materialized, sorted list. eventIdFrom and eventIdTo are the only filters not
        /// handed to the query builders; they are applied to the fetched rows afterwards.
        /// </summary>
        public static IEnumerable<IFindTransactionDebitCredit> FindTransactionsByCard(IAdapterContext context, int? cardId, DateTime? dateFrom, DateTime? dateTo, SourceJournalType? sourceJournalType, string eventIdFrom, string eventIdTo, decimal? amountFrom, decimal? amountTo, string memo, Period13Options period13Options)
        {
            // The adapter wraps the caller's connection and is disposed at the end of this block,
            // so every fetch and the final enumeration must happen inside it.
            using (var adapter = new HuxleyAdapter(context.DbConnection))
            {
                // The credit and debit queries come from one generic builder. They differ in the
                // From argument passed (FromCreditTransaction versus FromDebitTransaction) and in
                // the extra predicate arguments: five for credit and three for debit.
                var creditQuery = GetGenericTransactionQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options, FromCreditTransaction, GetAllocatedCashReceiptsTransactionPredicate(), GetReceivePaymentToSaleOrderLinesPredicate(), GetSettleSaleReturnToSaleEventLinesPredicate(), GetSettleSaleReturnToSaleOrderLinesPredicate(), GetPayBillToPurchaseOrderLinesPredicate()); // Options: Credit, EmployeePayment, PayRefundForSale, PayLiability, AllocatedCashReceipts, ReceivePaymentToSale, SettleSaleReturn, and PayBillToPurchase
                var debitQuery = GetGenericTransactionQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options, FromDebitTransaction, GetPayBillToPurchaseEventLinesPredicate(), GetSettlePurchaseReturnToPurchaseEventLinesPredicate(), GetSettlePurchaseReturnToPurchaseOrderLinesPredicate()); // Options: Debit, ReceiveRefundForPurchase, PayBill, SettlePurchaseReturn 
                // The remaining seventeen queries each use their own builder but take the same
                // eight filter arguments. A new filter has to be threaded through every one of
                // these calls, as well as the generic builder, to apply uniformly.
                var unallocatedCashReceiptsQuery = GetUnallocatedCashReceiptsQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: UnallocatedCashReceipts
                var payRefundForSaleEventLinesQuery = GetPayRefundForSaleEventLinesQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: PayRefundForSale
                var settleSaleReturnsQuery = GetSettleSaleReturnsQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: SettleSaleReturn
                var saleEventHistoricalLinesQuery = GetSaleEventHistoricalLinesQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: Sale & SaleReturn
                var saleEventFinancialLinesQuery = GetSaleEventFinancialLinesQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: Sale & SaleReturn
                var taxedSalesQuery = GetTaxedSalesQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: Sale & SaleReturn
                var unallocatedCashPaymentsQuery = GetUnallocatedCashPaymentsQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: UnallocatedCashPayments
                var allocatedCashPaymentsQuery = GetAllocatedCashPaymentsQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: UnallocatedCashPayments
                var receiveRefundForPurchaseEventLinesQuery = GetReceiveRefundForPurchaseEventLinesQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: ReceiveRefundForPurchase
                var settlePurchaseReturnsQuery = GetSettlePurchaseReturnsQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: SettlePurchaseReturn
                var purchaseEventHistoricalLinesQuery = GetPurchaseEventHistoricalLinesQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: Purchase & PurchaseReturn
                var purchaseEventFinancialLinesQuery = GetPurchaseEventFinancialLinesQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: Purchase & PurchaseReturn
                var taxedPurchasesQuery = GetTaxedPurchasesQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: Purchase & PurchaseReturn
                var allocatedEmployeePaymentsQuery = GetAllocatedEmployeePaymentsQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: EmployeePayment
                var allocatedPayLiabilityQuery = GetAllocatedPayLiabilityQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: PayLiability
                var receivePaymentToSaleEventLinesQuery = GetReceivePaymentToSaleEventLinesQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: ReceivePaymentToSale
                var receivePaymentToSaleOrderLinesForCashReceiptsQuery = GetReceivePaymentToSaleOrderLinesForCashReceiptsQuery(cardId, dateFrom, dateTo, sourceJournalType, amountFrom, amountTo, memo, period13Options); // Option: ReceivePaymentToSale

                // Each FetchQuery is a separate round trip, run one after another on the same
                // adapter, nineteen in all. Building every query first keeps construction apart
                // from execution but does not batch the fetches.
                var creditTransactions = adapter.FetchQuery<IFindTransactionDebitCredit>(creditQuery);
                var debitTransactions = adapter.FetchQuery<IFindTransactionDebitCredit>(debitQuery);
                var unallocatedCashReceipts = adapter.FetchQuery<IFindTransactionDebitCredit>(unallocatedCashReceiptsQuery);
                var payRefundForSaleEventLines = adapter.FetchQuery<IFindTransactionDebitCredit>(payRefundForSaleEventLinesQuery);
                var settleSaleReturns = adapter.FetchQuery<IFindTransactionDebitCredit>(settleSaleReturnsQuery);
                var saleEventHistoricalLines = adapter.FetchQuery<IFindTransactionDebitCredit>(saleEventHistoricalLinesQuery);
                var saleEventFinancialLines = adapter.FetchQuery<IFindTransactionDebitCredit>(saleEventFinancialLinesQuery);
                var taxedSales = adapter.FetchQuery<IFindTransactionDebitCredit>(taxedSalesQuery);
                var unallocatedCashPayments = adapter.FetchQuery<IFindTransactionDebitCredit>(unallocatedCashPaymentsQuery);
                var allocatedCashPayments = adapter.FetchQuery<IFindTransactionDebitCredit>(allocatedCashPaymentsQuery);
                var receiveRefundForPurchaseEventLines = adapter.FetchQuery<IFindTransactionDebitCredit>(receiveRefundForPurchaseEventLinesQuery);
                var settlePurchaseReturns = adapter.FetchQuery<IFindTransactionDebitCredit>(settlePurchaseReturnsQuery);
                var purchaseEventHistoricalLines = adapter.FetchQuery<IFindTransactionDebitCredit>(purchaseEventHistoricalLinesQuery);
                var purchaseEventFinancialLines = adapter.FetchQuery<IFindTransactionDebitCredit>(purchaseEventFinancialLinesQuery);
                var taxedPurchases = adapter.FetchQuery<IFindTransactionDebitCredit>(taxedPurchasesQuery);
                var allocatedEmployeePayments = adapter.FetchQuery<IFindTransactionDebitCredit>(allocatedEmployeePaymentsQuery);
                var allocatedPayLiability = adapter.FetchQuery<IFindTransactionDebitCredit>(allocatedPayLiabilityQuery);
                var receivePaymentToSaleEventLines = adapter.FetchQuery<IFindTransactionDebitCredit>(receivePaymentToSaleEventLinesQuery);
                var receivePaymentToSaleOrderLinesForCashReceipts = adapter.FetchQuery<IFindTransactionDebitCredit>(receivePaymentToSaleOrderLinesForCashReceiptsQuery);

                // Seeding the chain with an empty list lets every source join the same way. Union
                // keeps only one of any elements that compare equal under the concrete type's
                // Equals; rows that merely look alike but compare unequal are all kept. Union is
                // deferred, so nothing is combined until the range filter or the final sort
                // enumerates it.
                var transactions = new List<IFindTransactionDebitCredit>()
                    .Union(creditTransactions)                                          // Credit, EmployeePayment, PayRefundForSale, PayLiability, AllocatedCashReceipts, ReceivePaymentToSale, SettleSaleReturn
                    .Union(debitTransactions)                                           // Debit, ReceiveRefundForPurchase, PayBill, SettlePurchaseReturn 
                    .Union(unallocatedCashReceipts)                                     // UnallocatedCashReceipts
                    .Union(payRefundForSaleEventLines)                                  // PayRefundForSale
                    .Union(settleSaleReturns)                                           // SettleSaleReturn
                    .Union(saleEventHistoricalLines)                                    // Sale & SaleReturn
                    .Union(saleEventFinancialLines)                                     // Sale & SaleReturn
                    .Union(taxedSales)                                                  // Sale & SaleReturn
                    .Union(unallocatedCashPayments)                                     // UnallocatedCashPayments
                    .Union(allocatedCashPayments)                                       // UnallocatedCashPayments
                    .Union(receiveRefundForPurchaseEventLines)                          // ReceiveRefundForPurchase
                    .Union(settlePurchaseReturns)                                       // SettlePurchaseReturn
                    .Union(purchaseEventHistoricalLines)                                // Purchase & PurchaseReturn
                    .Union(purchaseEventFinancialLines)                                 // Purchase & PurchaseReturn
                    .Union(taxedPurchases)                                              // Purchase & PurchaseReturn
                    .Union(allocatedEmployeePayments)                                   // EmployeePayment
                    .Union(receivePaymentToSaleEventLines)                              // ReceivePaymentToSale
                    .Union(receivePaymentToSaleOrderLinesForCashReceipts)               // ReceivePaymentToSale
                    .Union(allocatedPayLiability);                                      // PayLiability

                // The range filter runs when at least one bound is non-empty; with both null or
                // empty, the merged sequence passes through unfiltered. For example, eventIdFrom
                // set with eventIdTo empty still triggers the filter, and the open bound is left
                // to FilterByIDRange.
                if (!string.IsNullOrEmpty(eventIdFrom) || !string.IsNullOrEmpty(eventIdTo))
                {
                    // Every element must also implement IEventIdentifierSearchable, or Cast throws
                    // InvalidCastException once the sequence is enumerated. The second Cast needs
                    // the returned elements to implement IFindTransactionDebitCredit. ToList
                    // materializes the filtered set here, before sorting.
                    transactions = PresentationRepository.FilterByIDRange(transactions.Cast<IEventIdentifierSearchable>(), eventIdFrom, eventIdTo).Cast<IFindTransactionDebitCredit>().ToList();
                }

                // OrderBy followed by ThenBy is a stable sort on four keys: date first, then
                // source journal, event identifier and line. For example, two rows on the same
                // date in the same journal with the same event identifier sort by Line, 1 before
                // 2, and rows tied on all four keys keep their union order. Calling ToList inside
                // the using block finishes enumeration before the adapter is disposed.
                return transactions.OrderBy(x => x.DateOccurred).ThenBy(x => x.SourceJournal).ThenBy(x => x.EventIdentifier).ThenBy(x => x.Line).ToList();
            }
        }

    }
}
