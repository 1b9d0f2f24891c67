/*
 * Builds a cash-basis account transaction report for a date range by concatenating rows from many
 * source queries: bill payments, receipts, cash payments and receipts, refunds, finance charges,
 * general accounting, settled and applied debits and credits, and their cost-of-sales and
 * raw-material postings. Each row is then numbered, its debit or credit sign is normalised, and
 * rows with no nonzero amount are dropped. Company preferences are read first and copied into the
 * instance fields _iUseSimplifiedTaxSystem and _dateOfEnteringSimplifiedTaxSystem before any
 * source query runs. Three static helpers apportion a transaction line's amount to the portion
 * actually paid by scaling it by paid over total.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.SBE;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.SBE;
using VALNEVIK.Huxley.Utilities;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository
    {
        #region BAS SBE Report 

        internal IEnumerable<IRptAccountTransactionCash> GetAccountTransactionCash(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            var tmpResult = new List<IRptAccountTransactionCash>();

            using (var context = CreateEFFlatDataContext())
            {
                // Single throws if the preferences table has no row or more than one.
                PFCompanyPreferences companyPreference = context.GetTable<PFCompanyPreferences>().Single();

                //is company using simplified tax system
                bool displayPayee = companyPreference.DisplayPayee;
                _iUseSimplifiedTaxSystem = companyPreference.UseSmallBusinessEntityConcessions;
                // The entry date is only assigned when concessions are on; otherwise the field
                // keeps whatever value it already held.
                if (_iUseSimplifiedTaxSystem)
                {
                    _dateOfEnteringSimplifiedTaxSystem = companyPreference.SmallBusinessEntityConcessionDate;
                }

                // Each source is materialised with ToList while the context is still open, and the
                // concatenation order fixes the order in which Ids are handed out below.
                IEnumerable<RptAccountTransactionCash> result = GetPayBill(context, fromDate, toDate, option, displayPayee).ToList()
                .Concat(GetReceivePayment(context, fromDate, toDate, option).ToList())
                .Concat(GetCashPayment(context, fromDate, toDate, option, displayPayee).ToList())
                .Concat(GetCashReceipt(context, fromDate, toDate, option).ToList())
                .Concat(GetCreditRefund(context, fromDate, toDate, option).ToList())
                .Concat(GetDebitRefund(context, fromDate, toDate, option, displayPayee).ToList())
                .Concat(GetPayBillFinancialCharge(context, fromDate, toDate, option, displayPayee).ToList())
                .Concat(GetReceivePaymentFinancialCharge(context, fromDate, toDate, option, displayPayee).ToList())
                .Concat(GetGeneralAccounting(context, fromDate, toDate, option).ToList())
                .Concat(GetSettledDebit(context, fromDate, toDate, option).ToList())
                .Concat(GetApplyDebit(context, fromDate, toDate, option).ToList())
                .Concat(GetSettledCredit(context, fromDate, toDate, option).ToList())
                .Concat(GetApplyCredit(context, fromDate, toDate, option).ToList())
                //Get purchases' cost od sales transactions
                .Concat(GetPayBillCostOfSales(context, fromDate, toDate, option, displayPayee).ToList())
                .Concat(GetSettledDebitCostOfSales(context, fromDate, toDate, option).ToList())
                .Concat(GetApplyDebitCostOfSales(context, fromDate, toDate, option).ToList())
                .Concat(GetCreditRefundCostOfSales(context, fromDate, toDate, option).ToList())
                //Get purchases' raw material transactions
                .Concat(GetPayBillRawMaterialAccount(context, fromDate, toDate, option, displayPayee).ToList())
                .Concat(GetSettledDebitRawMaterialAccount(context, fromDate, toDate, option).ToList())
                .Concat(GetApplyDebitRawMaterialAccount(context, fromDate, toDate, option).ToList())
                .Concat(GetCreditRefundRawMaterialAccount(context, fromDate, toDate, option).ToList());

                // Ids start at 1 and follow concatenation order; they are assigned before the zero
                // check, so rows that are later dropped leave gaps in the kept Ids.
                int id = 1;
                foreach (RptAccountTransactionCash rpt in result.ToList())
                {
                    rpt.Id = id++;
                    bool isAdded = false;

                    if (rpt.Credit != null)
                    {
                        if (rpt.Credit != 0M)
                        {
                            isAdded = true;
                            // A negative credit becomes a positive debit, e.g. Credit -50 turns
                            // into Debit 50 and Credit null.
                            if (rpt.Credit < 0M)
                            {
                                rpt.Debit = Math.Abs((decimal) rpt.Credit);
                                rpt.Credit = null;
                            }
                        }
                    }

                    // A debit moved here by the credit step is already positive, so it is not
                    // flipped back.
                    if (rpt.Debit != null)
                    {
                        if (rpt.Debit != 0M)
                        {
                            isAdded = true;
                            if (rpt.Debit < 0M)
                            {
                                rpt.Credit = Math.Abs((decimal) rpt.Debit);
                                rpt.Debit = null;
                            }
                        }
                    }

                    // Rows whose Credit and Debit are both null or zero are left out of the
                    // report.
                    if (isAdded)
                    {
                        // The memo is replaced by the single line GetLineFromMultiLineString
                        // returns for 1, so each report row has a one-line memo.
                        rpt.Memo = StringUtility.GetLineFromMultiLineString(rpt.Memo, 1);
                        tmpResult.Add(rpt);
                    }
                }
                // Rows are sorted by account, then date; LINQ OrderBy is stable, so ties keep
                // their Id order.
                return tmpResult.OrderBy(i => i.AccountNumber).ThenBy(i => i.Date).ToList();
            }
        }

        private static decimal? GetApplyDebitValue(decimal? cachedTaxAmount, decimal? cachedAmount, decimal? paidAmount, decimal? lineAmount, decimal? postEventTax, decimal? totalCalculatedTax,int? taxCodePayedBehavior, int? transactionId, decimal totalTaxRate)
        {
            const int lineAmountNegativeSign = -1;
            decimal? basAmount = null;

            if (transactionId == null)
            {
                decimal amount = cachedAmount.Value + cachedTaxAmount.Value;
                return amount != 0 ?
                    lineAmount.GetValueOrDefault(decimal.Zero) / amount * paidAmount : decimal.Zero;
            }

            // A full payment of either sign takes this unrounded path; if postEventTax is null,
            // lifted arithmetic makes the result null.
            if (cachedAmount.Value + cachedTaxAmount.Value == (paidAmount) ||
                (cachedAmount.Value + cachedTaxAmount.Value == lineAmountNegativeSign * paidAmount))
            {
                return lineAmount / (cachedAmount.Value + cachedTaxAmount.Value + postEventTax) * paidAmount;
            }

            basAmount = decimal.Zero;
            if (taxCodePayedBehavior == (int)TaxPayedBehaviour.Gst)
            {
                basAmount = lineAmount;
            }
            else if (taxCodePayedBehavior == (int)TaxPayedBehaviour.Vat)
            {
                basAmount = lineAmount + totalCalculatedTax;
            }
            else
            {
                basAmount = ((lineAmount + totalCalculatedTax) * 100) / (new decimal(100) + totalTaxRate);
            }

            decimal totalAmount = cachedAmount.Value + cachedTaxAmount.Value + postEventTax.GetValueOrDefault(decimal.Zero);

            // The BAS amount is rounded to 4 places before it is divided by the total, with a
            // missing postEventTax counted as zero. For example, 100 / 220 * 110 = 50, which is
            // then rounded to 2 places away from zero.
            basAmount = (totalAmount != decimal.Zero ? (Math.Round(basAmount.GetValueOrDefault(), 4, MidpointRounding.AwayFromZero) / totalAmount) * paidAmount.GetValueOrDefault() : decimal.Zero);

            return Math.Round(basAmount.Value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Mirrors GetApplyDebitValue for the sales side, switching on the non-nullable
        /// collectedBehaviour and using calculatedTaxAmount.
        /// </summary>
        private static decimal? GetApplyCreditValue(decimal? cachedTaxAmount, decimal? cachedAmount, decimal? paidAmount, decimal? lineAmount, decimal? calculatedTaxAmount, decimal? postEventTax, int? transactionId, decimal totalTaxRate, int collectedBehaviour)
        {
            const int lineAmountNegativeSign = -1;
            decimal? salesAmount = null;

            if (transactionId == null)
            {
                // Here the sum is a lifted nullable, so a null cached value makes amount null;
                // null != 0 is true, so the result is null rather than zero.
                decimal? amount = cachedAmount + cachedTaxAmount;
                return (amount != 0
                    ? lineAmount.GetValueOrDefault(decimal.Zero)/ amount * paidAmount
                    : decimal.Zero);
            }

            // This means that we are talking about a credit transaction, while substitution temporary table is built for the debit transactions, lineAmountNegativeSign contains correct factor
            if (cachedAmount + cachedTaxAmount == paidAmount ||
                (cachedAmount + cachedTaxAmount == lineAmountNegativeSign * paidAmount))
            {
                return lineAmount / (cachedAmount + cachedTaxAmount + postEventTax) * paidAmount;
            }

            // First we need to find what was the correct amount (BAS Excluded) at the moment of transaction placing, if all taxes are GST, therefore BAS Excluded == LineTotal
            // If those are both GST&VAT or both VAT just calculate this

            salesAmount = decimal.Zero;
            // Same three-way choice as the debit helper: Gst keeps the line, Vat adds tax, and any
            // other value removes the rate from the gross amount.
            if (collectedBehaviour == (int)TaxPayedBehaviour.Gst)
            {
                salesAmount = lineAmount;
            }
            else if (collectedBehaviour == (int)TaxPayedBehaviour.Vat)
            {
                salesAmount = lineAmount + calculatedTaxAmount;
            }
            else
            {
                salesAmount = ((lineAmount + calculatedTaxAmount) * 100) / (new decimal(100) + totalTaxRate);
            }

            decimal totalAmount = cachedAmount.Value + cachedTaxAmount.Value +
                                   postEventTax.GetValueOrDefault(decimal.Zero);
            // A zero total after adding postEventTax gives zero instead of dividing, so only the
            // final 2-place rounding applies.
            salesAmount = (totalAmount !=
                    decimal.Zero
                        ? (Math.Round(salesAmount.GetValueOrDefault(), 4, MidpointRounding.AwayFromZero)/totalAmount)*
                          paidAmount.GetValueOrDefault()
                        : decimal.Zero);

            return Math.Round(salesAmount.Value, 2, MidpointRounding.AwayFromZero);
        }

        /// <summary>
        /// Unlike the apply helpers, this one has no behaviour switch and always strips the tax
        /// rate from the gross line.
        /// </summary>
        private static decimal? GetDebitCreditValue(decimal totalAmount, decimal taxAmount, decimal? paidAmount, decimal? lineAmount, decimal? calculatedTaxAmount, int? transactionId, decimal? totalTaxRate)
        {
            const int lineAmountNegativeSign = -1;

            // Returning early on a zero total keeps every division below from dividing by zero.
            if (totalAmount + taxAmount == decimal.Zero)
                return decimal.Zero;

            if (transactionId == null)
            {
                return lineAmount /(totalAmount + taxAmount)*paidAmount;
            }

            // A full payment of either sign returns the line scaled by paid over total, without
            // rounding.
            if ((totalAmount + taxAmount == paidAmount) ||
                (totalAmount + taxAmount == lineAmountNegativeSign*paidAmount))
            {
                return lineAmount /(totalAmount + taxAmount)*paidAmount;
            }
            // A null totalTaxRate makes this null; GetValueOrDefault on the next line then turns
            // it into zero, so the result becomes 0.
            decimal? salesAmount = ((lineAmount + calculatedTaxAmount)*100)/(new decimal(100) + totalTaxRate);

            salesAmount = (Math.Round(salesAmount.GetValueOrDefault(), 4, MidpointRounding.AwayFromZero)/(totalAmount + taxAmount))*paidAmount.GetValueOrDefault();

            return Math.Round(((decimal) salesAmount), 2, MidpointRounding.AwayFromZero);
        }
        #endregion
    }
}
