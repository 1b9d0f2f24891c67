/*
 * Builds the list of cheque summaries for printing by querying several kinds of non-reversed
 * transfer events that share one date, account and reversal filter. Each event kind has its own
 * query and projection to PrintingChequeSummary, and the type filter chooses which of them run.
 * The results are concatenated and either passed to PresentationRepository.FilterByIDRange when a
 * cheque range is given, or sorted by cheque number. Every query is enumerated before the data
 * context is disposed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Utilities;
using Entities = VALNEVIK.Huxley.Presentation.Entities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPrintEmailRepository
    {
        /// <summary>
        /// Null arguments widen the search: a null fromDate, toDate or accountId drops that
        /// condition, and an empty or null chequeFromId and chequeToId skips range filtering. When
        /// selectUnprintedOnly is false, printed and unprinted cheques are both returned.
        /// </summary>
        public IEnumerable<IPrintingChequeSummary> GetPrintingChequeSummaries(int? accountId, string chequeFromId, string chequeToId, ChequeTypeFilter chequeTypeFilter, DateTime? fromDate, DateTime? toDate, bool selectUnprintedOnly)
        {
            // The upper date bound compares against this adjusted value, but the null test in the
            // predicate checks toDate itself, so a null toDate always removes the upper bound.
            DateTime? toDatePrecise = toDate.GetEndOfDay();
            // The returned lists are built with ToList inside this block, because the per-type
            // queries are deferred and can only run while the context is still open.
            using (var con = CreateEFDataContext())
            {
                //Define filter for date range, account and reversal
                var basePredicate = (Expression<Func<Entities.EF.PBaseTransferEvent, bool>>)(p => (fromDate == null || p.DateOccurred >= fromDate)
                   && (toDate == null || p.DateOccurred <= toDatePrecise)
                    && (accountId == null || p.AccountId == accountId) && p.ReversalBusinessEventId == null);
                // Stays an unexecuted query; each branch below narrows it with OfType to one
                // derived event type, so every branch inherits the date, account and reversal
                // conditions.
                var baseTransferEventQuery = con.GetTable<Entities.EF.PBaseTransferEvent>().Where(basePredicate);

                //Initialise queries
                IEnumerable<PrintingChequeSummary> cashPaymentCheques = Enumerable.Empty<PrintingChequeSummary>();
                // Each result starts empty so the Concat chain below still works when the type
                // filter leaves a branch out.
                IEnumerable<PrintingChequeSummary> receiptyRefundCheques = Enumerable.Empty<PrintingChequeSummary>();
                // Filled by the PayrollPayment branch.
                IEnumerable<PrintingChequeSummary> releaseTransferCheques = Enumerable.Empty<PrintingChequeSummary>();
                // Unlike the other branches, this one is materialised with ToList as soon as its
                // branch runs.
                IEnumerable<PrintingChequeSummary> payrollPaymentCheques = Enumerable.Empty<PrintingChequeSummary>();
                // Filled by the CheckBird branch together with cash payments, so choosing
                // CheckBird returns both kinds.
                IEnumerable<PrintingChequeSummary> payLiabilityCheques = Enumerable.Empty<PrintingChequeSummary>();

                // The unprinted test in these predicates reduces to "not selectUnprintedOnly, or
                // not already printed". Cash payments accept an amount of zero, whereas every
                // other kind requires more than zero. They also drop any event that has a line
                // whose Type is one of the electronic payment line type ids. For pay liabilities,
                // the payee is the company name or otherwise "first last" trimmed, so first "Ann"
                // with an empty last name gives "Ann".
                if (chequeTypeFilter == ChequeTypeFilter.AllTypes || chequeTypeFilter == ChequeTypeFilter.CheckBird)
                {
                    //Cash Payment Queries

                    var chequeQuery = baseTransferEventQuery.OfType<Entities.EF.PCashPaymentEvent>().Where(be => ((selectUnprintedOnly && !be.ChequeAlreadyPrinted) || !selectUnprintedOnly)
                        && be.CachedAmount >= 0 && !be.BusinessEventLine.Any(z => Entities.EF.PCashPaymentEventElectronicPaymentLine.PCashPaymentEventElectronicPaymentLine_TypeIds.Contains(z.Type)));
                    //Convert Cash Payment Event to Printing Cheque Summary
                    cashPaymentCheques = chequeQuery.Select(be =>
                        new PrintingChequeSummary(be.CachedAmount + be.CachedTaxAmount)
                        {
                            Id = be.RecordID,
                            AccountId = be.AccountId.Value,
                            ChequeAlreadyPrinted = be.ChequeAlreadyPrinted,
                            ChequeNumber = be.Description,
                            DateOccurred = be.DateOccurred,
                            Payee = be.Address.Length > 0 ? be.Address : be.Memo,
                            ChequeType = PrintingChequeType.Cheque,
                            IsDeletable = be.IsDeletable,
                        });

                    //Pay Liability Queries
                    var financeQuery = baseTransferEventQuery.OfType<Entities.EF.PPayLiabilityEvent>().Where(be => ((selectUnprintedOnly && !be.ChequeAlreadyPrinted) || !selectUnprintedOnly)
                          && be.CachedAmount > 0);
                    //Convert Pay Liability Event to Printing Cheque Summary
                    payLiabilityCheques = financeQuery.Select(be =>
                        new PrintingChequeSummary(be.CachedAmount + be.CachedTaxAmount)
                        {
                            Id = be.RecordID,
                            AccountId = be.AccountId.Value,
                            ChequeAlreadyPrinted = be.ChequeAlreadyPrinted,
                            ChequeNumber = be.Description,
                            DateOccurred = be.DateOccurred,
                            Payee = string.IsNullOrEmpty(be.CardCompanyName) ? string.Format("{0} {1}", be.CardFirstName, be.CardLastName).Trim() : be.CardCompanyName,
                            ChequeType = PrintingChequeType.Cheque,
                            IsDeletable = be.IsDeletable,
                        });
                }
                // Refund events become ReceiptyRefund cheques. Their printed amount is
                // CachedAmount plus CachedTaxAmount, and the payee is Address when it is
                // non-empty, otherwise Memo.
                if (chequeTypeFilter == ChequeTypeFilter.AllTypes || chequeTypeFilter == ChequeTypeFilter.ReceiptyRefund)
                {
                    //Pay Refund Queries
                    var refundQuery = baseTransferEventQuery.OfType<Entities.EF.PPayRefundEvent>().Where(be => ((selectUnprintedOnly && !be.ChequeAlreadyPrinted) || !selectUnprintedOnly)
                                  && be.CachedAmount > 0);
                    //Convert Pay Refund Event to Printing Cheque Summary
                    receiptyRefundCheques = refundQuery.Select(be =>
                        new PrintingChequeSummary(be.CachedAmount + be.CachedTaxAmount)
                        {
                            Id = be.RecordID,
                            AccountId = be.AccountId.Value,
                            ChequeAlreadyPrinted = be.ChequeAlreadyPrinted,
                            ChequeNumber = be.Description,
                            DateOccurred = be.DateOccurred,
                            Payee = be.Address.Length > 0 ? be.Address : be.Memo,
                            ChequeType = PrintingChequeType.ReceiptyRefund,
                            IsDeletable = be.IsDeletable,
                        });
                }
                // The ReleaseTransfer filter selects pay bill events, which keep the
                // ReleaseTransfer cheque type. Their payee uses the same Address-or-Memo rule as
                // cash payments and refunds.
                if (chequeTypeFilter == ChequeTypeFilter.AllTypes || chequeTypeFilter == ChequeTypeFilter.ReleaseTransfer)
                {
                    //Pay Bill Queries
                    var billQuery = baseTransferEventQuery.OfType<Entities.EF.PPayBillEvent>().Where(be => ((selectUnprintedOnly && !be.ChequeAlreadyPrinted) || !selectUnprintedOnly)
                                 && be.CachedAmount > 0);
                    //Convert Pay Bill Event to Printing Cheque Summary
                    releaseTransferCheques = billQuery.Select(be =>
                        new PrintingChequeSummary(be.CachedAmount + be.CachedTaxAmount)
                        {
                            Id = be.RecordID,
                            AccountId = be.AccountId.Value,
                            ChequeAlreadyPrinted = be.ChequeAlreadyPrinted,
                            ChequeNumber = be.Description,
                            DateOccurred = be.DateOccurred,
                            Payee = be.Address.Length > 0 ? be.Address : be.Memo,
                            ChequeType = PrintingChequeType.ReleaseTransfer,
                            IsDeletable = be.IsDeletable,
                        });
                }
                // Payroll payees are written surname first when there is no company name, for
                // example last "Lee" and first "Sam" give "Lee, Sam".
                if (chequeTypeFilter == ChequeTypeFilter.AllTypes || chequeTypeFilter == ChequeTypeFilter.PayrollPayment)
				{
                    //Payroll Payment Queries
                    var payrollQuery = baseTransferEventQuery.OfType<Entities.EF.PEmployeePaymentEvent>().Where(be => ((selectUnprintedOnly && !be.ChequeAlreadyPrinted) || !selectUnprintedOnly)
                                   && be.CachedAmount > 0);
                    //Convert Employee Payment Event to Printing Cheque Summary
                    payrollPaymentCheques = payrollQuery.Select(be =>
                        new PrintingChequeSummary(be.CachedAmount + be.CachedTaxAmount)
                        {
                            Id = be.RecordID,
                            AccountId = be.AccountId.Value,
                            ChequeAlreadyPrinted = be.ChequeAlreadyPrinted,
                            ChequeNumber = be.Description,
                            DateOccurred = be.DateOccurred,
                            Payee = string.IsNullOrEmpty(be.CardCompanyName) ? string.Format("{0}, {1}", be.CardLastName, be.CardFirstName).Trim() : be.CardCompanyName,
                            ChequeType = PrintingChequeType.PayrollPayment,
                            IsDeletable = be.IsDeletable,
                        }).ToList();
                }

                //Turn each back end query (array) result into something more generic
                IEnumerable<PrintingChequeSummary> printingChequePayments = releaseTransferCheques.Concat(cashPaymentCheques).Concat(receiptyRefundCheques).Concat(payrollPaymentCheques).Concat(payLiabilityCheques);

                //If either or both of the "Cheque From" or "Cheque To" have been set, then return a list of cheques that fall between the specified cheque ranges
                if (!string.IsNullOrEmpty(chequeFromId) || !string.IsNullOrEmpty(chequeToId))
                {
                    // Runs when either bound is set, so a single bound is also passed through. The
                    // order of this result is whatever FilterByIDRange returns, because the
                    // ChequeNumber sort below applies only when neither bound is given.
                    return PresentationRepository.FilterByIDRange(printingChequePayments, chequeFromId, chequeToId).Cast<IPrintingChequeSummary>().ToList();
                }

                //Otherwise return a list of all cheques generated
                return printingChequePayments.OrderBy(x => x.ChequeNumber).ToList();
            }
            
        }
    }
}
