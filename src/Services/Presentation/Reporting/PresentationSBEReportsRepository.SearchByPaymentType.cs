/*
 * Turns the rows returned by a payment-type account query into report rows, one per distinct
 * combination of Id, LineId, PayLineId and TaxTransactionId. The rows are loaded into memory and
 * grouped. Each group's tax amounts are summed, and its remaining values come from the group's
 * first row. Two helpers on this partial class then work out the Debit and ExpensedTax amounts
 * from those values. The finished rows are sorted by account number and passed, together with the
 * caller's filter, to the generic Search method, whose result is returned.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.Models.DTO.FilterObjects;
using VALNEVIK.Huxley.Models.Entity.AccountingPolicy;
using VALNEVIK.Huxley.Models.Entity.AccountManagement;
using VALNEVIK.Huxley.Models.Entity.FinancialPeriod;
using VALNEVIK.Huxley.Models.Entity.JournalType;
using VALNEVIK.Huxley.Models.Entity.LineActivity;
using VALNEVIK.Huxley.Models.Entity.ObjectActivity;
using VALNEVIK.Huxley.Models.Entity.PayLine;
using VALNEVIK.Huxley.Models.Entity.TaxAgency;
using VALNEVIK.Huxley.Models.Entity.TaxGroup;
using VALNEVIK.Huxley.Models.Entity.TaxTransactionActivity;
using VALNEVIK.Huxley.Models.Entity.TaxTransactionEvent;
using VALNEVIK.Huxley.Models.Entity.TaxTransactionPayment;
using VALNEVIK.Huxley.Models.Entity.TransactionLine;
using VALNEVIK.Huxley.Models.Entity.TransactionPostType;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Select;
using VALNEVIK.Huxley.BusinessLayer.PayLineManagement;
using VALNEVIK.Huxley.DataAccessLayer.PayLineStore;
using VALNEVIK.Huxley.Services.Reporting;


namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The repository used for reports
    /// </summary>
    public partial class PresentationSBEReportsRepository
    {
        #region Public Methods

        #region
        /// <summary>
        /// We need to retrieve the data
        /// </summary>
        /// <param name="company">The company.</param>
        /// <param name="filter">The filter.</param>
        /// <param name="currencyCode">The currency code.</param>
        /// <returns></returns>
        public IEnumerable<RptAccountTransactionCash> SearchRptAccTransactionByPaymentType(int company,
                                                                                           SearchRptAccTransactionFilter
                                                                                               filter,
                                                                                           string currencyCode)
        {

            // The query is built from the same company and filter that are later passed to Search.
            // It may return several rows for one line and tax transaction combination, so the
            // grouping below merges them into one report row each.
            IEnumerable<RptAccountTransactionParent> query = GetRptAccountByPaymentTypeQuery(company, filter);


            // Calling ToList runs the query once, so the grouping and helper calls are done in
            // memory. A group is never empty, so each FirstOrDefault here returns the group's
            // first row and never the default value. Only totalCalculatedTax and
            // totalPayedExpensedRate combine every row in the group. For example, take two rows
            // whose calculated tax amounts are 5 and 7, and whose payed behaviour values are 3 and
            // 1 with rates 0.05 and 0.02. They give totalCalculatedTax 12 and
            // totalPayedExpensedRate 0.05. If no row has behaviour 3, that rate sums to 0.
            List<RptAccountTransactionCash> rptTrans = new List<RptAccountTransactionCash>(from l in query.ToList()
                                                                    group l by new {l.Id, l.LineId, l.PayLineId, l.TaxTransactionId}
                                                                    into g
                                                                    let totalCalculatedTax =
                                                                        g.Sum(s => s.TaxTransactionCalculatedTaxAmount)
                                                                    let totalTaxRate =
                                                                        g.Select(s => s.totalTaxRate).FirstOrDefault()
                                                                    let postEventTax =
                                                                        g.Select(s => s.postEventTax).FirstOrDefault()
                                                                    let cachedTaxAmount =
                                                                        g.Select(s => s.cachedTaxAmount).FirstOrDefault()
                                                                    let cachedAmount =
                                                                        g.Select(s => s.cachedAmount).FirstOrDefault()
                                                                    let paylineAmount =
                                                                        g.Select(s => s.paylineAmount).FirstOrDefault()
                                                                    let lineAmount =
                                                                        g.Select(s => s.LineAmount).FirstOrDefault()
                                                                    let taxTransactionId =
                                                                        g.Key.TaxTransactionId
                                                                    let taxCodePayedBehavior =
                                                                        (int?) g.Select(s => s.TaxTransactionPayedBehaviour).FirstOrDefault()
                                                                    let totalPayedExpensedRate =
                                                                        g.Where(
                                                                            s => s.TaxTransactionPayedBehaviour == 3).
                                                                        Sum(s => s.TaxTransactionRate)
                                                                    select
                                                                        new RptAccountTransactionCash()
                                                                        {
                                                                            // Account, event, date, memo and IsP13 values are
                                                                            // copied from the group's first row. JournalType is
                                                                            // always Purchases, and Source is always derived
                                                                            // from Purchases, whatever the rows contain. Debit
                                                                            // and ExpensedTax receive the same seven amounts and
                                                                            // the same tax transaction id, in the same order.
                                                                            // They differ only in the seventh argument. Debit
                                                                            // gets the first row's payed behaviour as a nullable
                                                                            // int. ExpensedTax gets the rate summed over the
                                                                            // rows whose behaviour is 3.
                                                                            Id =
                                                                                g.Select(s => s.Id).FirstOrDefault(),
                                                                            AccountId =
                                                                                g.Select(s => s.AccountId).
                                                                                FirstOrDefault(),
                                                                            AccountNumber =
                                                                                g.Select(s => s.AccountNumber).
                                                                                FirstOrDefault(),
                                                                            AccountName =
                                                                                g.Select(s => s.AccountName).
                                                                                FirstOrDefault(),
                                                                            EventId =
                                                                                g.Select(s => s.EventId).
                                                                                FirstOrDefault(),
                                                                            IDNumber =
                                                                                g.Select(s => s.IDNumber).
                                                                                FirstOrDefault(),
                                                                            JournalType = SourceJournalType.Purchases,
                                                                            Source =
                                                                                ReportHelper.ConvertJournalTypeToSrc(
                                                                                    SourceJournalType.Purchases),
                                                                            Date =
                                                                                g.Select(s => s.Date).FirstOrDefault
                                                                                (),
                                                                            Memo =
                                                                                g.Select(s => s.Memo).FirstOrDefault
                                                                                (),
                                                                            IsP13 =
                                                                                g.Select(s => s.IsP13).
                                                                                FirstOrDefault(),

                                                                            Debit =
                                                                                (GetApplyDebitValue(
                                                                                    cachedTaxAmount,
                                                                                    cachedAmount,
                                                                                    paylineAmount,
                                                                                    lineAmount,
                                                                                    postEventTax,
                                                                                    totalCalculatedTax,
                                                                                    taxCodePayedBehavior,
                                                                                    taxTransactionId,
                                                                                    totalTaxRate)),

                                                                            ExpensedTax =
                                                                                (GetPayedTaxValue2(
                                                                                    cachedTaxAmount,
                                                                                    cachedAmount,
                                                                                    paylineAmount,
                                                                                    lineAmount,
                                                                                    postEventTax,
                                                                                    totalCalculatedTax,
                                                                                    totalPayedExpensedRate,
                                                                                    taxTransactionId,
                                                                                    totalTaxRate)),
                                                                        });

            // Rows are ordered by AccountNumber before Search receives them. OrderBy is stable, so
            // rows that share an account number stay in the order their groups first appeared in
            // the loaded query results.
            return Search<RptAccountTransactionCash>(filter, rptTrans.OrderBy(x => x.AccountNumber));
        }

        #endregion

        #endregion
    }
}
