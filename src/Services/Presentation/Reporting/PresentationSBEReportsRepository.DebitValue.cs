/*
 * Builds a check pay-line debit report record from one transaction's grouped line rows, as part of
 * the SBE reports repository. The rows are regrouped by Id. Amounts and tax figures are read from
 * the first row of that Id, and the rate of tax transactions whose paid behaviour does not apply
 * is summed across the rows. These values feed two helper calculations that fill the debit/credit
 * and expensed tax values.
 */
#region Using

using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using Huxley.Services;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.BusinessLayer.Reporting;
using VALNEVIK.Huxley.BusinessLayer.Utils;
using VALNEVIK.Huxley.Core;
using VALNEVIK.Huxley.Core.Options;
using VALNEVIK.Huxley.IAPI;
using VALNEVIK.Huxley.IAPI.Commands;
using VALNEVIK.Huxley.IAPI.Contract;
using VALNEVIK.Huxley.IAPI.DataRequest;
using VALNEVIK.Huxley.IAPI.Reports;
using VALNEVIK.Huxley.PresentationDomain.Receivable;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Component;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.ARA;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.ServiceModel.ReportModel.ReportSetting;
using VALNEVIK.Huxley.Services;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using static VALNEVIK.Huxley.Services.ServiceConstants;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Class PresentationSBEReportsRepository
    /// </summary>
    public partial class PresentationSBEReportsRepository
    {
        /// <summary>
        /// Returns null when TxnGrp holds no rows; otherwise it returns only the record for the
        /// first Id met in the group, since FirstOrDefault stops the projection after the first Id
        /// group.
        /// </summary>
        private RptDebitValue getDebitValue(IGrouping<TxnIdent, TxLineGroup> TxnGrp)
        {
            // Each let takes its value from the first row of the Id group, so other rows with the
            // same Id contribute only through payedExpensedRate. That sum counts rows whose
            // TaxTransactionPayedBehaviour, with null read as its default, equals DoesNotApply;
            // First on the behaviour cannot throw because a group always has at least one row.
            return
                (from s in TxnGrp
                    group s by s.Id into g
                    let totalCalculatedTax = g.Select(s => s.totalCalculatedTax).FirstOrDefault()
                    let totalTaxRate = g.Select(s => s.totalTaxRate).FirstOrDefault()
                    let postEventTax = g.Select(s => s.postEventTax).FirstOrDefault()
                    let cachedTaxAmount = g.Select(s => s.cachedTaxAmount).FirstOrDefault()
                    let cachedAmount = g.Select(s => s.cachedAmount).FirstOrDefault()
                    let paylineAmount = g.Select(s => s.paylineAmount).FirstOrDefault()
                    let lineAmount = g.Select(s => s.lineAmount).FirstOrDefault()
                    let taxTransactionId = g.Select(s => s.taxTransactionId).FirstOrDefault()
                    let payedExpensedRate = g.Where(s => s.TaxTransactionPayedBehaviour.GetValueOrDefault() == (int)TaxCodePayedBehavior.DoesNotApply).Sum(s => s.TaxTransactionRate)
                    let taxCodePayedBehavior = g.Select(s => s.TaxTransactionPayedBehaviour).First()
                    select new RptDebitValue
                    {
                        // JournalType and Source are fixed to CheckPayLine whatever the rows hold.
                        // DebitCredit receives the first row's paid behaviour and total tax rate,
                        // while ExpensedTax receives the summed expensed rate in place of the
                        // behaviour, with the first two amount arguments in swapped order.
                        Id = g.Select(s => s.Id).FirstOrDefault(),
                        AccountId = g.Select(s => s.AccountId).FirstOrDefault(),
                        AccountNumber = g.Select(s => s.AccountNumber).FirstOrDefault(),
                        AccountName = g.Select(s => s.AccountName).FirstOrDefault(),
                        EventId = g.Select(s => s.EventId).FirstOrDefault(),
                        IDNumber = g.Select(s => s.IDNumber).FirstOrDefault(),
                        JournalType = SourceJournalType.CheckPayLine,
                        Source = ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.CheckPayLine),
                        Date = g.Select(s => s.Date).FirstOrDefault(),
                        Memo = g.Select(s => s.Memo).FirstOrDefault(),
                        IsP13 = g.Select(s => s.IsP13).FirstOrDefault(),
                        DebitCredit = GetApplyDebitValue(cachedAmount, cachedTaxAmount, paylineAmount, lineAmount, postEventTax, totalCalculatedTax, taxCodePayedBehavior, taxTransactionId, totalTaxRate),
                        ExpensedTax = GetPayedTaxValue2(cachedTaxAmount, cachedAmount, paylineAmount, lineAmount, postEventTax, totalCalculatedTax, payedExpensedRate, taxTransactionId, totalTaxRate)
                    }).FirstOrDefault();
        }
    }
}
