/*
 * Builds revenue figures by gathering sales, payment, purchase and takings lines through the
 * utility data service, keeping only lines tied to a known account, and writing sums of their
 * amounts into columns A, B, D, E and F of matrix rows 12, 13 and 14. Sales dictionaries are
 * merged first, then payment and purchase entries are added by key, and takings lines are appended
 * as a list, so only the earlier steps require distinct keys. The constructor creates one result
 * DTO, which is what the revenue method returns.
 */
using Huxley.Core.Aspects;
using Huxley.Core.DTO;
using Huxley.Core.Util;
using Huxley.Core.Util.Constants;
using Huxley.DataAccess;
using Huxley.DataAccessLayer;
using Huxley.Domain.LLBLGen;
using Huxley.PresentationDomain.Reporting;
using Huxley.Services.Reporting;
using Huxley.Services.System;
using Huxley.ServiceModel;
using Huxley.Utilities;
using VALNEVIK.ARLive.CommonLedger.Utility;
using VALNEVIK.ARLive.CoreLibrary.Services;
using VALNEVIK.ARLive.CoreLibrary.Services.LLBLGenMetaData;
using VALNEVIK.ARLive.CoreLibrary.Services.System;
using VALNEVIK.ARLive.CoreLibrary.Utility;
using VALNEVIK.Huxley.Services.Presentation.Common.Dto;
using VALNEVIK.Huxley.Services.Presentation.Common.Utility;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Domain.AR;
using VALNEVIK.Huxley.Services.Presentation.Reporting.DTO;
using VALNEVIK.Huxley.Services.Presentation.Reporting.STP;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Huxley.Core.Constants;
using System.Dynamic;
using Huxley.Business.Components.Common;
using Microsoft.EntityFrameworkCore;
using System.ComponentModel.DataAnnotations;
using Huxley.BusinessLayer.Core;
using Huxley.Core.DataAccess;
using VALNEVIK.ARLive.CoreLibrary.Services.Security;
using Huxley.Utilities.Components;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository
    {
        #region Private fields
        /// <summary>
        /// Source of every report dictionary and line set that GetRevenueByActivityAccount reads;
        /// it is the only dependency passed in.
        /// </summary>
        private readonly IUtilityDataService _utilityDataService;

        private readonly PresentationTaxCodeRowMapper _taxCodeRowMapper;

        private readonly PresentationTaxGroupRowMapper _taxGroupRowMapper;

        private readonly PresentationActivityRowMapper _activityRowMapper;

        /// <summary>
        /// Created once per repository, so every call to GetRevenueByActivityAccount hands back
        /// this same instance.
        /// </summary>
        private readonly PresentationRevenueDto _presentationRevenueDto;
        #endregion

        #region Constructor
        /// <summary>
        /// Only the data service comes from the caller; the mappers and the result DTO are built
        /// here, so each repository instance owns its own set.
        /// </summary>
        public PresentationSBEReportsRepository(IUtilityDataService utilityDataService)
        {
            _utilityDataService = utilityDataService;
            _taxCodeRowMapper = new PresentationTaxCodeRowMapper();
            _taxGroupRowMapper = new PresentationTaxGroupRowMapper();
            _activityRowMapper = new PresentationActivityRowMapper();
            _presentationRevenueDto = new PresentationRevenueDto();
        }
        #endregion

        /// <summary>
        /// Reads each source dictionary, merges them into one list of lines paired with their
        /// account rows, computes totals over that list and writes them into a local report matrix
        /// before returning the shared DTO.
        /// </summary>
        public async Task<PresentationRevenueDto> GetRevenueByActivityAccount(CreateRevenueReportRequest request)
        {
            // Task.Delay(0) returns an already completed task, so the await continues
            // synchronously and the body runs on the caller's thread.
            await Task.Delay(0);

            // TAXCODEPAYED is compared with TaxCodePayedBehavior, ID71REVENUEINCOME is a key
            // removed from the sales set, and the last three constants are the matrix row keys.
            const int TAXCODEPAYED = 4;
            const int ID71REVENUEINCOME = 5;
            const int CAPITALALLOWANCENONDEPR = 12;
            const int OVERSEASALLOWANCENONDEPR = 13;
            const int EXPENDITUREALLOWANCENONDEPR = 14;

            try
            {
                var salesRequest = new PresentationDtoCollectionRequest(ListDataReportType.Sales);
                var invoiceLines = _utilityDataService.GetReportDtoDictionary<int, TaxableLineStpReportDto>(salesRequest);

                var temptCodeSales = _utilityDataService.GetReportDtoDictionary<int, SalesInvoicesStpReportDto >(new PresentationDtoCollectionRequest(ListDataReportType.Sales));
                // Only this second sales dictionary loses key 5; an entry with key 5 in the
                // dictionary read just above still survives the merge.
                temptCodeSales.Remove(ID71REVENUEINCOME);
                // Union drops pairs whose key and value are equal by anonymous-type equality.
                // ToDictionary then throws ArgumentException if the two sets hold different values
                // under the same key.
                invoiceLines = temptCodeSales.Select(x => new { key = x.Key, Value = (TaxableLineStpReportDto)x.Value })
                                    .Union(invoiceLines.Select(x => new { key = x.Key, x.Value }))
                                    .ToDictionary(x => x.key, x => x.Value);

                // Payment Lines
                var fixedIdentifierInSpMakePayment = 14;
                // Payment lines come from the purchase source with the payment transaction type
                // and identifier 14, and the selector keys them by TransactionId.
                var r1 = _utilityDataService.GetReportDtoDictionary<int, TaxableLineStpReportDto>(
                      new PresentationDtoCollectionRequest(ListDataReportType.Purchase), new TaxableLineStpParameters(true, StpReportPurchaseTransactionType.Payment, fixedIdentifierInSpMakePayment), k => k.TransactionId);

                var paymentLines = r1;

                foreach(var item in paymentLines)
                {
                    // Dictionary.Add throws ArgumentException when a transaction id is already a
                    // sales key, and the rethrow at the end passes that failure to the caller.
                    invoiceLines.Add(item.Key, item.Value);
                }

                var temptCodePurchase = _utilityDataService.GetReportDtoDictionary<int, PurchaseInvoicesStpReportDto>(new PresentationDtoCollectionRequest(ListDataReportType.Purchase));

                if (temptCodePurchase.Any())
                {
                    foreach(var item in temptCodePurchase)
                    {
                        invoiceLines.Add(item.Key, item.Value);
                    }
                }

                // The takings lines are needed, plus, all of the accounts are present in the lines
                var requestCollection = new PresentationDtoCollectionRequest(ListDataReportType.AccountsReceivableTakings);
                var takingsLines = _utilityDataService.GetReportDtoDictionary<int, AccountsReceivableTakingsStpReportDto>(requestCollection);

                // Concat into a list keeps takings entries even when their keys repeat invoice
                // keys, because no dictionary is rebuilt after this point.
                var taxableAndTakingsAccountsLines = invoiceLines.Concat(takingsLines.Select(t => new KeyValuePair<int, TaxableLineStpReportDto>(t.Key, t.Value))).ToList();

                var accountQuery = new AccountsQuery();
                var accountInformation = accountQuery.Execute();

                // Lines with an AccountId of zero or less, or with no matching account, drop out.
                // Join emits one pair per matching account row, so an account id listed twice
                // would count its lines twice in every sum below.
                var taxableAndTakingsAccountsNamed = taxableAndTakingsAccountsLines
                    .Where(tl => tl.Value.AccountId > 0 && accountInformation.Any(ai => ai.AccountId == tl.Value.AccountId))
                    .Join(accountInformation, tl => tl.Value.AccountId, ai => ai.AccountId, (tl, ai) => new { Line = tl.Value, Account = ai }).ToList();

                // The manual figure below sums TaxTransactionRate only for lines with tax code
                // type 6 whose threshold exceeds the line amount. Subtracting it from the sum over
                // all lines leaves the rates of the other lines: rates 10, 4 and 6, with only the
                // 4 line qualifying, give 20 - 4 = 16. Several later values take only the first
                // joined line's field through FirstOrDefault rather than a total, so they follow
                // the join's order.
                var sbeReportMatrix = new SBEReportMatrix();

                // Manual Tax Calculations
                var manualCalculatedTaxTaxable = taxableAndTakingsAccountsNamed
                    .Where(x => x.Line.TaxTransactionTaxCodeType == 6 && x.Line.TaxTransactionTaxCodeThreshold > x.Line.LineAmount).Sum(x => x.Line.TaxTransactionRate);

                // All tax rates
                var taxableAndTakingsAccountsNamedNTC = taxableAndTakingsAccountsNamed
                    .Sum(x => x.Line.TaxTransactionRate);

                // All - Manual
                var manualMinusNonManual = (taxableAndTakingsAccountsNamedNTC - manualCalculatedTaxTaxable).GetValueOrDefault(decimal.Zero);

                // PerLine Tax Calculations
                var taxableAndTakingsAccountsNamedPLTC = taxableAndTakingsAccountsNamed.Where(x => x.Line.TaxCodePayedBehavior == TAXCODEPAYED)
                    .Sum(x => x.Line.TaxTransactionCalculatedTaxAmount);

                // Per Transaction Tax Calculations (Tax group, Tax rate)
                var taxableAndTakingsAccountsNamedPTTC = taxableAndTakingsAccountsNamed
                    .Select(x => x.Line.CachedTaxAmount).FirstOrDefault();

                // Cached amount
                var taxableAndTakingsAccountsNamedCA = taxableAndTakingsAccountsNamed
                    .Select(x => x.Line.CachedAmount).FirstOrDefault();

                // Pay Line Amount
                var taxableAndTakingsAccountsNamedPLA = taxableAndTakingsAccountsNamed
                    .Select(x => x.Line.PayLineAmount).FirstOrDefault();

                // Amount excluding Taxes
                var taxableAndTakingsAccountsNamedAET = taxableAndTakingsAccountsNamed
                    .Select(x => x.Line.LineAmount).FirstOrDefault();

                // Returns first Tax transaction id
                var paymentTrackingId = taxableAndTakingsAccountsNamed
                    .Select(x => x.Line.TaxTransactionId).FirstOrDefault();

                /// <summary>
                /// CASE 1
                /// </Sales - BillLines - Amount taxable>
                /// </summary>
                var salesAmount =
                    taxableAndTakingsAccountsNamed.Where(x => x.Line.DailyTakingsLineType == null && x.Line.TaxTransactionTaxableOrExempt != 2).Sum(x => x.Line.LineAmount)
                        + taxableAndTakingsAccountsNamed.Where(x => x.Line.DailyTakingsLineType == null && x.Line.TaxTransactionTaxableOrExempt != 2 && x.Line.TaxCodeTaxRatePercent != null).Sum(x => x.Line.TaxTransactionCalculatedTaxAmount)
                        - taxableAndTakingsAccountsNamed.Where(x => x.Line.DailyTakingsLineType == null && x.Line.TaxTransactionTaxableOrExempt != 2 && x.Line.TaxCodeTaxRatePercent == null).Sum(x => x.Line.TaxTransactionRate)
                        + taxableAndTakingsAccountsNamed.Where(
                            x => x.Line.DailyTakingsLineType != null
                            && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Add
                            && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Misc
                            && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Void
                            && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Return)
                            .Sum(x => x.Line.PayLineAmount)
                        + taxableAndTakingsAccountsNamed.Where(
                            x => x.Line.DailyTakingsLineType != null
                            && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Add
                            && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Misc
                            && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Void
                            && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Return).Sum(x => x.Line.TaxTransactionCalculatedTaxAmount)
                            - taxableAndTakingsAccountsNamed.Where(
                                x => x.Line.DailyTakingsLineType != null
                                && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Add
                                && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Misc
                                && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Void
                                && x.Line.DailyTakingsLineType != (int)DailyTakingsType.Return)
                                .Sum(x => x.Line.TaxTransactionRate);

                // salesAmount covers lines whose exempt flag is not 2, so a null flag counts.
                // Non-takings lines give line amount, plus calculated tax where a rate percent
                // exists, minus TaxTransactionRate where it does not. Takings lines outside Add,
                // Misc, Void and Return give pay amount plus calculated tax minus rate. A 100 line
                // with 15 tax and a Bill takings line paying 50 give 165. The liability debit sum
                // subtracted here is also subtracted from the exempt total, and its non-exempt,
                // non-type-6 part becomes column E.
                var totalSales = salesAmount -
                                 taxableAndTakingsAccountsNamed
                                 .Where(x => (x.Line.DailyTakingsLineType == (int)DailyTakingsType.Bill
                                         || x.Line.DailyTakingsLineType == (int)DailyTakingsType.OutPayDue
                                         || x.Line.DailyTakingsLineType == (int)DailyTakingsType.InvDisc
                                         || x.Line.DailyTakingsLineType == (int)DailyTakingsType.InRecDue
                                         || x.Line.DailyTakingsLineType == (int)DailyTakingsType.BillDisc)
                                     && x.Line.AccountClassId == (int)AccountClassType.Liability
                                     && x.Line.TaxTransactionAccountBalanceType != 2
                                     && x.Line.TaxTransactionExpSourceServicesVoucherHandling != 3)
                                     .Sum(x => x.Line.DailyTakingsLineDebitAmount);

                /// <summary>
                /// CASE 1
                /// </Sales - BillLines - Amount taxable>
                /// </summary>
                sbeReportMatrix.Add(CAPITALALLOWANCENONDEPR, s => s.A = totalSales);

                /// <summary>
                /// CASE CERTIFICATE EXPEMPTION
                /// </Sales - BillLines - Amount exempt>
                /// </summary>
                var amountExempt = taxableAndTakingsAccountsNamed.Where(x => x.Line.TaxTransactionTaxableOrExempt == 2 && x.Line.TaxTransactionTaxCodeType != 6).Sum(x => x.Line.LineAmount)
                    + taxableAndTakingsAccountsNamed.Where(x => x.Line.TaxTransactionTaxableOrExempt == 2 && x.Line.TaxTransactionTaxCodeType != 6).Sum(x => x.Line.TaxTransactionCalculatedTaxAmount)
                    - taxableAndTakingsAccountsNamed.Where(x => x.Line.TaxTransactionTaxableOrExempt == 2 && x.Line.TaxTransactionTaxCodeType != 6).Sum(x => x.Line.TaxTransactionRate);

                // The exempt amount takes lines flagged 2 whose code type is not 6, takings lines
                // included, as line amount plus calculated tax minus rate. Because it loses the
                // same debit sum as totalSales, a 30 debit lowers both A and B of row 12 by 30.
                // Row 12's D adds the first line's cached tax amount, minus the non-manual rates,
                // to both totals. Its F adds the first line's LineAmount to the line amounts of
                // non-exempt, non-type-6 lines that have no rate percent.
                var totalAmountExempt =
                    amountExempt -
                        taxableAndTakingsAccountsNamed.Where(x => (x.Line.DailyTakingsLineType == (int)DailyTakingsType.Bill ||
                            x.Line.DailyTakingsLineType == (int)DailyTakingsType.OutPayDue ||
                            x.Line.DailyTakingsLineType == (int)DailyTakingsType.InvDisc ||
                            x.Line.DailyTakingsLineType == (int)DailyTakingsType.InRecDue ||
                            x.Line.DailyTakingsLineType == (int)DailyTakingsType.BillDisc) &&
                            x.Line.AccountClassId == (int)AccountClassType.Liability && x.Line.TaxTransactionAccountBalanceType != 2 &&
                            x.Line.TaxTransactionExpSourceServicesVoucherHandling != 3).Sum(x => x.Line.DailyTakingsLineDebitAmount);

                /// <summary>
                /// CASE 2
                /// <summary>
                sbeReportMatrix.Add(CAPITALALLOWANCENONDEPR,
                    s =>
                        s.B =
                            totalAmountExempt);

                /// <summary>
                /// CASE 3
                /// <summary>
                sbeReportMatrix.Add(CAPITALALLOWANCENONDEPR, s => s.D =
                    Convert.ToDecimal(taxableAndTakingsAccountsNamedPTTC -
                         manualMinusNonManual + totalAmountExempt + totalSales));

                /// <summary>
                /// CASE 4
                /// <summary>
                sbeReportMatrix.Add(CAPITALALLOWANCENONDEPR,
                s =>
                    s.E = (decimal)taxableAndTakingsAccountsNamed.Where(x =>
                        (x.Line.TaxTransactionTaxableOrExempt != 2 && x.Line.TaxTransactionTaxCodeType != 6) &&
                        ((x.Line.DailyTakingsLineType == (int)DailyTakingsType.Bill ||
                        x.Line.DailyTakingsLineType == (int)DailyTakingsType.OutPayDue ||
                        x.Line.DailyTakingsLineType == (int)DailyTakingsType.InvDisc ||
                        x.Line.DailyTakingsLineType == (int)DailyTakingsType.InRecDue ||
                        x.Line.DailyTakingsLineType == (int)DailyTakingsType.BillDisc) &&
                        x.Line.AccountClassId == (int)AccountClassType.Liability && x.Line.TaxTransactionAccountBalanceType != 2 &&
                        x.Line.TaxTransactionExpSourceServicesVoucherHandling != 3)).Sum(x => x.Line.DailyTakingsLineDebitAmount));

                /// <summary>
                /// CASE 5 HOW TO AVOID TAXCODE.STANDRATE
                /// Excludes exempt transactions from taxable amount
                /// <summary>
                sbeReportMatrix.Add(CAPITALALLOWANCENONDEPR,
                    s =>
                        s.F =
                            (decimal)taxableAndTakingsAccountsNamed.Where(
                                x =>
                                    x.Line.TaxTransactionTaxableOrExempt != 2 && x.Line.TaxTransactionTaxCodeType != 6 &&
                                    x.Line.TaxCodeTaxRatePercent == null).Sum(x => x.Line.LineAmount) +
                            Convert.ToDecimal(taxableAndTakingsAccountsNamedAET));

                /// <summary>
                /// OVERSEAS ALLOWANCE - NON DEPRECIABALE
                /// <summary>
                sbeReportMatrix.Add(OVERSEASALLOWANCENONDEPR, s => s.A = 0);
                // The lambdas capture locals that no later statement changes, so each sees the
                // same values whether the matrix runs it at once or later.
                sbeReportMatrix.Add(OVERSEASALLOWANCENONDEPR, s => s.B = 0);
                // Only the first joined line's cached tax amount is converted before the
                // non-manual rates are subtracted: 12 cached and 16 in rates give -4.
                sbeReportMatrix.Add(OVERSEASALLOWANCENONDEPR, s => s.D = Convert.ToDecimal(taxableAndTakingsAccountsNamedPTTC) - manualMinusNonManual);
                sbeReportMatrix.Add(OVERSEASALLOWANCENONDEPR, s => s.E = 0);
                sbeReportMatrix.Add(OVERSEASALLOWANCENONDEPR, s => s.F = 0);

                // GST REVENUE (EXPENDITURE ALLOWANCE NON DEPRECIABALE)
                sbeReportMatrix.Add(EXPENDITUREALLOWANCENONDEPR, s => s.A = 0);
                // Row 14 gets zero in each of the five columns.
                sbeReportMatrix.Add(EXPENDITUREALLOWANCENONDEPR, s => s.B = 0);
                sbeReportMatrix.Add(EXPENDITUREALLOWANCENONDEPR, s => s.D = 0);
                sbeReportMatrix.Add(EXPENDITUREALLOWANCENONDEPR, s => s.E = 0);
                sbeReportMatrix.Add(EXPENDITUREALLOWANCENONDEPR, s => s.F = 0);

                // Task.FromResult wraps the constructor's DTO in a completed task.
                return await Task.FromResult(_presentationRevenueDto);
            }
            catch (Exception)
            {
                // A bare throw rethrows with the original stack trace, so duplicate-key and
                // data-service failures reach the caller unchanged.
                throw;
            }
        }
    }
}
