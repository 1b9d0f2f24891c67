/*
 * Serves general-ledger report data by wrapping a GLSBERepository that is created on first use and
 * assembling presentation objects from what it and the general-ledger data objects return. The
 * wrapper path reads stored-procedure rows for one session transaction cash id, sorts and
 * translates them, and copies the tax and pay-line orders. It then recomputes each order's total
 * tax amount from grouped line data and sums debit/credit, purchases and sales totals over P0,
 * memorandum and in-range P13 columns. The prepare-report getters fetch entities, apply one fixed
 * sort order and translate each row into an RptCreditValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Huxley.API.BusinessRules;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Exceptions;
using VALNEVIK.Huxley.BusinessLayer.GeneralLedger;
using VALNEVIK.Huxley.BusinessLayer.Reporting;
using VALNEVIK.Huxley.BusinessLayer.Reporting.DAOs.Abstract;
using VALNEVIK.Huxley.BusinessLayer.Reporting.DAOs.Impl;
using VALNEVIK.Huxley.DataAccessLayer.DatabaseObjects.GeneralLedger;
using VALNEVIK.Huxley.DataAccessLayer.EntityClasses;
using VALNEVIK.Huxley.Developer.Services.ExceptionManagement;
using VALNEVIK.Huxley.Domain.LLBLGen.LL;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.VersionMigration;
using VALNEVIK.Huxley.PresentationDomain.DataObjectMigration;
using PresentationAccountTransactionCash=VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE.RptAccountTransactionCash;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository
    {
        /// <summary>
        /// Stays null until SBERepository is first read; after that the same instance serves every
        /// call made through this object.
        /// </summary>
        private GLSBERepository sbeRepository;
        /// <summary>
        /// Creates the GLSBERepository on first access and returns the cached one afterwards, so
        /// callers never see null.
        /// </summary>
        public GLSBERepository SBERepository
        {
            get
            {
                if(sbeRepository == null)
                    sbeRepository= new GLSBERepository();
                return sbeRepository;
            }
        }
        /// <summary>
        /// Forwards only the session id to the repository's prepare-report execution.
        /// </summary>
        public void ExecuteGLPrepareReportReport(int t21SessionId, int taskInternationalId)
        {
            SBERepository.ExecuteGLPrepareReportReport(t21SessionId);
        }

        /// <summary>
        /// Forwards only the session id to the repository's opening-balance variant of the
        /// prepare-report execution.
        /// </summary>
        public void ExecuteGLPrepareReportReportForOpeningBalances(int t21SessionId, int taskInternationalId)
        {
            SBERepository.ExecuteGLPrepareReportReportForOpeningBalances(t21SessionId);
        }

        /// <summary>
        /// Builds one wrapper for a session transaction cash id: translated account rows, tax and
        /// pay-line orders with recomputed total tax amounts, and debit/credit, purchases and sales
        /// totals summed from those rows.
        /// </summary>
        public RptAccountTransactionCashWrapper GetRptAccountTransactionCashWrapper(int sessionTransactionCashId)
        {
            var accountTransactionCashWrapper = new RptAccountTransactionCashWrapper();

            var accountTransactionCashCollection = new RptAccountTransactionCashCollection();
            var taxAndPayLineCollection = new TaxAndPayLineOrderCollection();
            // These totals start empty and are filled only by the summing loop at the end of the
            // method.
            var debitCreditTotals = new DebitCreditTotals();
            PurchasesTotals purchasesTotals = new PurchasesTotals();
            SalesTotals salesTotals = new SalesTotals();

            // Every read of the data objects happens inside this block, so the results must be
            // materialized before it ends and the data objects are disposed.
            using (IGeneralLedgerDataObjects dataObjects = GeneralLedgerDB.GetDataObjects())
            {
                var accountTransactionCash =
                    dataObjects.AccountTransactionCashOrderManager.GetRptAccountTransactionCash(
                        sessionTransactionCashId);

                // Runs before any stored-procedure rows are added. Because the collection is
                // passed by ref, the called method may replace the instance that the loop below
                // fills.
                BuildAccountTransactionCollection(ref accountTransactionCashCollection);

                // Orders rows by account number, then journal type, date and source, so rows enter
                // the collection grouped by account.
                var sortedAccountTransactionCashList =
                    accountTransactionCash
                    .OrderBy(s => s.AccountNo)
                    .ThenBy(s => s.JournalType)
                    .ThenBy(s => s.Date)
                    .ThenBy(s => s.Source)
                    .ToList();


                // Each row is converted to the presentation type and appended after whatever the
                // build step already put in the collection.
                foreach (var accountTransactionCasher in sortedAccountTransactionCashList)
                {
                    var presentationAccountTransactionCash = TranslateAccountTransactionCash(accountTransactionCasher);
                    accountTransactionCashCollection.Add(presentationAccountTransactionCash);
                }

                // Tax and pay-line orders for the same id are copied field by field into
                // presentation objects. Their TotalTaxAmount may be overwritten by the
                // recomputation below.
                var taxNetTransactionOrderCollection =
                    dataObjects.TaxNetTransactionOrderManager.GetTaxAndPayLineOrderForReports(
                        sessionTransactionCashId);

                foreach (var taxAndPayLineOrder in taxNetTransactionOrderCollection)
                {
                    var presentationTaxAndPayLineOrder = new TaxAndPayLineOrder();
                    presentationTaxAndPayLineOrder.PayLineId = taxAndPayLineOrder.PayLineId;
                    presentationTaxAndPayLineOrder.ItemId = taxAndPayLineOrder.ItemId;
                    presentationTaxAndPayLineOrder.LineId = taxAndPayLineOrder.LineId;
                    presentationTaxAndPayLineOrder.TotalTaxAmount = taxAndPayLineOrder.TotalTaxAmount;
                    presentationTaxAndPayLineOrder.TaxTransactionId = taxAndPayLineOrder.TaxTransactionId;

                    taxAndPayLineCollection.Add(presentationTaxAndPayLineOrder);
                }

                // Groups rows by id, line, pay line, item and tax transaction, and sums the
                // calculated tax of each group with nulls skipped. Only groups whose id equals the
                // requested id are kept, in LineId order.
                var listOfLines = accountTransactionCashCollection.GroupBy(s => new
                {
                    s.Id,
                    s.LineId,
                    s.PayLineId,
                    s.ItemId,
                    s.TaxTransactionId
                })
                    .Select(g => new
                    {
                        g = g,
                        taxAmount = (decimal?) g.Sum(x => x.TaxTransactionCalculatedTaxAmount)
                    })
                    .Where(s => s.g.Key.Id == sessionTransactionCashId)
                    .OrderBy(s => s.g.Key.LineId);

                // Recomputes one total tax amount per kept group, in LineId order.
                foreach (var listOfLinesAndTaxes in listOfLines)
                {
                    var taxTransactionId = listOfLinesAndTaxes.g.Key.TaxTransactionId;

                    // Groups with no tax transaction have nothing to adjust.
                    if (!taxTransactionId.HasValue)
                        continue;

                    // Looks up the tax transaction for this group. A null result skips the group
                    // and leaves its orders with the copied amount.
                    var taxObject = dataObjects.TaxNetTransactionOrderManager.GetTaxTransactionByTaxTransactionId(taxTransactionId.Value);

                    if (taxObject == null) continue;

                    // Uses the LineAmount of the group's first row only, with null amounts read as
                    // 0. Example: LineAmount 100, stored TotalTaxAmount 15, group tax 5,
                    // PayLineAmount 20 gives |100 + 15 - 5 - 20| = 90, and 110 with a pay line of
                    // 150 gives 40 because of Math.Abs.
                    var amountToStore = Math.Abs((listOfLinesAndTaxes.g.First().LineAmount + taxObject.TotalTaxAmount.GetValueOrDefault() - (listOfLinesAndTaxes.taxAmount == null ? 0 : listOfLinesAndTaxes.taxAmount.GetValueOrDefault())) - (taxObject.PayLineAmount.GetValueOrDefault()));
                    // The adjusted total is set on the fetched tax object and copied onto the
                    // matching entries of taxAndPayLineCollection, which the wrapper returns.
                    taxObject.TotalTaxAmount = amountToStore;
                    // Every order sharing the tax transaction id receives the value. If several
                    // groups share that id, the last group in LineId order wins.
                    foreach (var taxAndPayLine in taxAndPayLineCollection)
                    {
                        if (taxAndPayLine.TaxTransactionId == taxTransactionId)
                            taxAndPayLine.TotalTaxAmount = amountToStore;
                    }
                }

                // The wrapper takes the collections and the debit/credit totals here. The sales
                // and purchases totals are attached after the summing loop.
                accountTransactionCashWrapper.DebitCreditTotals = debitCreditTotals;
                accountTransactionCashWrapper.RptAccountTransactionCashCollection = accountTransactionCashCollection;
                accountTransactionCashWrapper.TaxAndPayLineOrderCollection = taxAndPayLineCollection;

                // Each row always adds its P0 and memorandum amounts, and a null value counts as
                // 0, so an empty collection leaves every total at its starting value.
                foreach (var account in accountTransactionCashCollection)
                {
                    // P13 debit/credit, expensed-tax, purchases and sales amounts are added only
                    // for rows flagged within range. Rows outside the range still add their P0 and
                    // memorandum amounts.
                    if (account.IsP13WithinRange)
                    {
                        // TotalController accumulates the plain debit and credit values, while
                        // AmountTaxTotalController below accumulates the expensed-tax debit and
                        // credit values.
                        debitCreditTotals.TotalController.P13Totals.DebitAmount += account.P13DebitValue ?? 0;
                        debitCreditTotals.TotalController.P13Totals.CreditAmount += account.P13CreditValue ?? 0;

                        debitCreditTotals.AmountTaxTotalController.P13Totals.DebitAmount += account.P13DebitExpensedTax ?? 0;
                        debitCreditTotals.AmountTaxTotalController.P13Totals.CreditAmount+=account.P13CreditExpensedTax??0;

                        // Purchases keep three running sums per period, for amount, expensed tax
                        // and non-expensed tax. The non-expensed amount goes into the TaxTotal
                        // field.
                        purchasesTotals.P13AmountTotal += account.P13PurchasesAmountTax ?? 0;
                        purchasesTotals.P13ExpensedTaxTotal += account.P13PurchasesExpensedTax ?? 0;
                        purchasesTotals.P13TaxTotal += account.P13PurchasesNonExpensedTax ?? 0;

                        // Sales keep amount, tax and expensed-tax sums per period, matching the P0
                        // and memorandum sums below.
                        salesTotals.P13AmountTotal += account.P13SalesAmountTax ?? 0;
                        salesTotals.P13TaxTotal += account.P13SalesTax ?? 0;
                        salesTotals.P13ExpensedTaxTotal+=account.P13SalesExpensedTax??0;
                    }

                    debitCreditTotals.TotalController.P0Totals.DebitAmount += account.P0DebitValue ?? 0;
                    debitCreditTotals.TotalController.P0Totals.CreditAmount += account.P0CreditValue ?? 0;

                    debitCreditTotals.AmountTaxTotalController.P0Totals.DebitAmount += account.P0DebitExpensedTax ?? 0;
                    debitCreditTotals.AmountTaxTotalController.P0Totals.CreditAmount += account.P0CreditExpensedTax ?? 0;

                    debitCreditTotals.TotalController.MemorandumTotals.DebitAmount += account.MemoDebitValue ?? 0;
                    debitCreditTotals.TotalController.MemorandumTotals.CreditAmount += account.MemoCreditValue ?? 0;

                    debitCreditTotals.AmountTaxTotalController.MemorandumTotals.DebitAmount += account.MemoDebitExpensedTax ?? 0;
                    debitCreditTotals.AmountTaxTotalController.MemorandumTotals.CreditAmount += account.MemoCreditExpensedTax ?? 0;


                    purchasesTotals.P0AmountTotal += account.P0PurchasesAmountTax ?? 0;
                    purchasesTotals.P0ExpensedTaxTotal += account.P0PurchasesExpensedTax ?? 0;
                    purchasesTotals.P0TaxTotal += account.P0PurchasesNonExpensedTax ?? 0;

                    purchasesTotals.MemoAmountTotal += account.MemoPurchasesAmountTax ?? 0;
                    purchasesTotals.MemoExpensedTaxTotal += account.MemoPurchasesExpensedTax ?? 0;
                    purchasesTotals.MemoTaxTotal += account.MemoPurchasesNonExpensedTax ?? 0;

                    salesTotals.P0AmountTotal += account.P0SalesAmountTax?? 0;
                    salesTotals.P0TaxTotal += account.P0SalesTax ?? 0;
                    salesTotals.P0ExpensedTaxTotal+=account.P0SalesExpensedTax??0;

                    salesTotals.MemoAmountTotal += account.MemoSalesAmountTax ?? 0;
                    salesTotals.MemoTaxTotal += account.MemoSalesTax ?? 0;
                    salesTotals.MemoExpensedTaxTotal+=account.MemoSalesExpensedTax??0;

                }

                // Attached after the loop, so the wrapper carries the fully summed values.
                accountTransactionCashWrapper.SalesTotals = salesTotals;
                accountTransactionCashWrapper.PurchasesTotals = purchasesTotals;
            }

            return accountTransactionCashWrapper;
        }

        /// <summary>
        /// Fetches prepare-report entities for the session and sorts them by account type, with a
        /// missing type sorting as 0. Ties are broken by account id, journal type, date and source,
        /// and each row is then translated.
        /// </summary>
        public RptAccountTransactionCash[] GetGLPrepareReportReport(int t21SessionId)
        {
            List<VALNEVIK.Huxley.DataAccessLayer.EntityClasses.GLPrepareReportEntity> prepareReport = SBERepository.GetGLPrepareReportEntities(t21SessionId);
            
            var rptAccountTransactionCash =
                prepareReport
                .OrderBy(s => !s.AccountType.HasValue ? 0 : s.AccountType.Value)
                .ThenBy(s => s.AccountId)
                .ThenBy(s => s.JournalType)
                .ThenBy(s => s.Date)
                .ThenBy(s => s.Source)
                .Select(ress => TranslatePrepareReport(ress))
                .ToArray();
            
            return rptAccountTransactionCash;
        }

        /// <summary>
        /// Same ordering and translation as GetGLPrepareReportReport, applied to the
        /// opening-balance entities.
        /// </summary>
        public RptAccountTransactionCash[] GetGLPrepareReportReportForOpeningBalances(int t21SessionId)
        {
            var glPrepareReport = SBERepository.GetGLPrepareReportEntitiesForOpeningBalance(t21SessionId);

            var rptAccountTransactionCash =
                glPrepareReport
                .OrderBy(s => !s.AccountType.HasValue ? 0 : s.AccountType.Value)
                .ThenBy(s => s.AccountId)
                .ThenBy(s => s.JournalType)
                .ThenBy(s => s.Date)
                .ThenBy(s => s.Source)
                .Select(ress => TranslatePrepareReport(ress))
                .ToArray();

            return rptAccountTransactionCash;
        }

        /// <summary>
        /// Copies account identity, period debit/credit values, memo fields and the expensed and
        /// non-expensed tax splits one to one from the stored-procedure row. The summing loop in
        /// GetRptAccountTransactionCashWrapper reads these fields.
        /// </summary>
        private RptAccountTransactionCash TranslateAccountTransactionCash(sp_rpt_AccountTransactionCashResult s)
        {
			var rpt = new RptAccountTransactionCash
			{
				AccountId=s.AccountId,
				AccountName=s.AccountName,
				AccountNumber=s.AccountNumber,
				P0CreditValue=s.P0CreditValue,
				P0DebitValue=s.P0DebitValue,
				JournalType=s.JournalType,
				Source=s.Source,
				Memo=s.Memo,
				ClassificationCode=s.ClassificationCode,
				EventId=s.EventId,
				MemoCreditValue=s.MemoCreditValue,
				MemoDebitValue=s.MemoDebitValue,
				P13DebitValue=s.P13DebitValue,
				P13CreditValue=s.P13CreditValue,
				Date=s.Date,
				IsP13WithinRange=s.IsP13WithinRange,
				IDNumber=s.IDNumber,
				P0DebitExpensedTax=s.P0DebitExpensedTax,
				P0CreditExpensedTax=s.P0CreditExpensedTax,
				P13DebitExpensedTax=s.P13DebitExpensedTax,
				P13CreditExpensedTax=s.P13CreditExpensedTax,
				MemoDebitExpensedTax=s.MemoDebitExpensedTax,
				MemoCreditExpensedTax=s.MemoCreditExpensedTax,
				TotalExpensedTaxPercentage=s.TotalExpensedTaxPercentage,
				P0PurchasesAmountTax=s.P0PurchasesAmountTax,
				P13PurchasesAmountTax=s.P13PurchasesAmountTax,
				MemoPurchasesAmountTax=s.MemoPurchasesAmountTax,
				P0PurchasesNonExpensedTax=s.P0PurchasesNonExpensedTax,
				P13PurchasesNonExpensedTax=s.P13PurchasesNonExpensedTax,
				MemoPurchasesNonExpensedTax=s.MemoPurchasesNonExpensedTax,
				P0PurchasesExpensedTax=s.P0PurchasesExpensedTax,
				P13PurchasesExpensedTax=s.P13PurchasesExpensedTax,
				MemoPurchasesExpensedTax=s.MemoPurchasesExpensedTax,
				P0SalesAmountTax=s.P0SalesAmountTax,
				P13SalesAmountTax=s.P13SalesAmountTax,
				MemoSalesAmountTax=s.MemoSalesAmountTax,
				P0SalesTax=s.P0SalesTax,
				P13SalesTax=s.P13SalesTax,
				MemoSalesTax=s.MemoSalesTax,
				P0SalesExpensedTax=s.P0SalesExpensedTax,
				P13SalesExpensedTax=s.P13SalesExpensedTax,
				MemoSalesExpensedTax=s.MemoSalesExpensedTax
			};

			return rpt;
        }

        /// <summary>
        /// Every translated row gets AccountId -99999 and the General journal type with its
        /// matching source code, whatever the entity holds. Id, event, ID number, date, memo and
        /// the P13 flag are copied over. DebitCredit and ExpensedTax are computed from the cached
        /// amount and cached tax amount, with null read as 0, together with the line, pay-line and
        /// tax fields.
        /// </summary>
        private VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE.RptCreditValue TranslatePrepareReport(VALNEVIK.Huxley.DataAccessLayer.EntityClasses.GLPrepareReportEntity s)
        {
            var rpt = new RptCreditValue
                          {
                              Id=s.Id,
                              AccountId=-99999,
                              EventId=s.EventId,
                              IDNumber=s.IDNumber,
                              JournalType=SourceJournalType.General,
                    Source=ReportHelper.ConvertJournalTypeToSrc((int)SourceJournalType.General),
                              Date=s.Date,
                              Memo=s.Memo,
                              IsP13=s.IsP13,
                              DebitCredit = GetDebitCreditValue(s.CachedAmount.GetValueOrDefault(), s.CachedTaxAmount.GetValueOrDefault(), s.paylineAmount,
                              s.lineAmount, s.totalCalculatedTax, s.taxTransactionId, s.totalTaxRate),
                              ExpensedTax = GetPayedTaxValue(s.CachedAmount.GetValueOrDefault(), s.CachedTaxAmount.GetValueOrDefault(),
                              s.paylineAmount, s.lineAmount, s.taxCodeType, s.totalCalculatedTax, s.totalPayedExpensedRate, s.totalPayedExpensedAmount,
                              s.taxTransactionId, s.totalTaxRate),
                          };



            return rpt;
        }
    }
}
