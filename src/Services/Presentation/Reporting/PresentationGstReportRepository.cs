using VALNEVIK.ARLive.CommonLedger.Utility;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Reporting.Enums.SalesTax;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.PresentationDomain.Reporting;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Helper;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Gst/sales tax report DAC.
    /// </summary>
    public partial class PresentationGstReportRepository : PresentationRepositoryBase
    {
        /// <summary>
        /// get the source journal string from the business event of the event
        /// </summary>
        /// <param name="businessEventType">The business event type.</param>
        /// <returns>
        /// The source journal.
        /// </returns>
        private static string GetSourceJournalFromBusinessEvent(int businessEventType)
        {
            // The business event type indexes a fixed table of 21 entries, so only 0 to 20 are
            // accepted; any other value throws IndexOutOfRangeException. Only entries 2, 4, 5, 6
            // and 7 map to a journal code, and every other valid index yields an empty string.
            return new[] { string.Empty, string.Empty, "GJ", string.Empty, 
                "CD", 
                "CR", 
                "SJ",
                "PJ", 
                string.Empty, string.Empty, string.Empty, string.Empty, 
                string.Empty, string.Empty, string.Empty, string.Empty, 
                string.Empty, string.Empty, string.Empty, string.Empty, string.Empty }[businessEventType];
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PresentationGstReportRepository"/> class.
        /// </summary>
        /// <param name="companyFile">The company file.</param>
        internal PresentationGstReportRepository(ICompanyFile companyFile) : base(companyFile)
        {
        }

        /// <summary>
        /// Get the GST Detail Report within a date range
        /// </summary>
        /// <param name="fromDate">from date</param>
        /// <param name="toDate">to date, inclusive</param>
        /// <param name="p13Option">data of the 13th period</param>
        /// <param name="taxCodeList">The tax code list.</param>
        /// <returns></returns>
        internal IEnumerable<IRptGSTDetail> GetGstDetailAccrual(
            DateTime fromDate, DateTime toDate, Period13Options p13Option,
            IEnumerable<int> taxCodeList)
        {
            //GST/sales tax amounts are always shown in the local currency
            var localCurrency = GetLocalCurrency();

            // A null tax code list becomes an empty list, so the queries never receive null.
            var taxCodeIds = taxCodeList != null ? taxCodeList.ToList() : new List<int>();

            using (var context = CreateEFFlatDataContext())
            {
                // The list is materialised so that TouchUpGstDetails can modify the same instances
                // that are returned. The false argument marks the accrual path.
                var result = GetSummaryAccrual(context, fromDate, toDate, p13Option, localCurrency, taxCodeIds).ToList();

                TouchUpGstDetails(context, result, false);

                return result;
            }
        }

        internal IEnumerable<IRptGSTDetail> GetGstSummaryAccrual(
            DateTime fromDate, DateTime toDate, Period13Options p13Option,
            IEnumerable<int> taxCodeList)
        {
	        //GST/sales tax amounts are always shown in the local currency
            var localCurrency = GetLocalCurrency();

            var taxCodeIds = taxCodeList != null ? taxCodeList.ToList() : new List<int>();

            using (var context = CreateEFFlatDataContext())
            {
                // The summary skips TouchUpGstDetails and returns the lines without it.
                var result = GetSummaryAccrual(context, fromDate, toDate, p13Option, localCurrency, taxCodeIds);
                return result.ToList();
            }
        }

        private IEnumerable<RptGSTDetail> GroupDetailsForCash(IEnumerable<RptGSTDetail> result)
        {
            // The group key takes in every descriptive field, so only lines that agree on all of
            // them merge; their amounts are then summed. Values are rounded after summing, to 6
            // places and 2 places, so rounding error does not build up per line.
            return
                result.GroupBy(a => new
                {
                    a.Id, a.CardId, a.CategoryId, a.Date, a.EventId, a.IDNumber,
                    a.IsCredit, a.InvPONo, a.Memo, a.GSTName, a.Rate, a.TaxId, a.TaxCode,
                    a.TaxCodeUID, a.TaxDescription, a.LinkedEventId, a.ForeignCurrencyId, a.SourceJournalType,
                    a.Is13Period, a.IsCollected, a.IsSale, a.Address
                }).Select(gd => new RptGSTDetail
                    {
                        Id = gd.Key.Id,
                        EventId = gd.Key.EventId,
                        TaxId = gd.Key.TaxId,
                        TaxCode = gd.Key.TaxCode,
                        TaxCodeUID = gd.Key.TaxCodeUID,
                        TaxDescription = gd.Key.TaxDescription,
                        Date = gd.Key.Date,
                        IDNumber = gd.Key.IDNumber,
                        GSTName = gd.Key.GSTName,
                        Rate = gd.Key.Rate,
                        SaleValue = gd.Key.IsSale || (gd.Key.SourceJournalType == SourceJournalTypes.GeneralJournal.ToString() && gd.Key.IsCollected)
                            ? gd.Sum(l => l.SaleValueWithoutTax).RoundAwayFromZero(6)
                            : null,
                        PurchaseValue = !gd.Key.IsSale && !(gd.Key.SourceJournalType == SourceJournalTypes.GeneralJournal.ToString() && gd.Key.IsCollected)
                            ? gd.Sum(l => l.PurchaseValueWithoutTax).RoundAwayFromZero(6)
                            : null,
                        TaxCollected = gd.Key.IsSale || (gd.Key.SourceJournalType == SourceJournalTypes.GeneralJournal.ToString() && gd.Key.IsCollected)
                            ? gd.Sum(l => l.TaxCollected).RoundAwayFromZero(2)
                            : null,
                        TaxPaid = !gd.Key.IsSale && !(gd.Key.SourceJournalType == SourceJournalTypes.GeneralJournal.ToString() && gd.Key.IsCollected)
                            ? gd.Sum(l => l.TaxPaid).RoundAwayFromZero(2)
                            : null,
                        Memo = gd.Key.Memo,
                        InvPONo = gd.Key.InvPONo,
                        CategoryId = gd.Key.CategoryId,
                        CardId = gd.Key.CardId,
                        ForeignCurrencyId = gd.Key.ForeignCurrencyId,
                        SourceJournalType = gd.Key.SourceJournalType,
                        Is13Period = gd.Key.Is13Period,
                        IsCollected = gd.Key.IsCollected,
                        IsSale = gd.Key.IsSale,
                        Address = gd.Key.Address
                    });
        }

        /// <summary>
        /// Gets the tax summary cash.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="p13Option">The p13 option.</param>
        /// <param name="taxCodeList">The tax code list.</param>
        /// <returns></returns>
        internal IEnumerable<IRptGSTSummary> GetGstSummaryCash(
            DateTime fromDate, DateTime toDate, Period13Options p13Option,
            IEnumerable<int> taxCodeList)
        {
            // Each cash detail line is returned as a summary through a cast, so every item must
            // also implement IRptGSTSummary or enumeration throws.
            return GetGstDetailCash(fromDate, toDate, p13Option, taxCodeList).Cast<IRptGSTSummary>();
        }

        /// <summary>
        /// Gets the tax detail cash.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="p13Option">The p13 option.</param>
        /// <param name="taxCodeList">The tax code list.</param>
        /// <returns></returns>
        internal IEnumerable<IRptGSTDetail> GetGstDetailCash(
            DateTime fromDate, DateTime toDate, Period13Options p13Option,
            IEnumerable<int> taxCodeList)
        {
            var taxCodeIds = taxCodeList != null ? taxCodeList.ToList() : new List<int>();

            var displayPayee = GetPrefDisplayPayee();

            using (var context = CreateEFFlatDataContext())
            {
                // Each source query is materialised with ToList while the context is still open.
                // The grouping below runs in memory over these lists.
                var crInvUpg = GetCashReceiptAndPayment(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var pbUpg = GetPayBill(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var spropge1 = GetSettlePurchaseOrderReturn1(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var spropge2 = GetSettlePurchaseOrderReturn2(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var settleDebit = GetSettleDebit(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var applyDebit = GetApplyDebit(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var settleSaleOrderReturn = GetSettleSaleOrderReturn(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var settleCredit = GetSettleCredit(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var applyCredit = GetApplyCredit(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var payRefund = GetPayRefund(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var receiveRefund = GetReceiveRefund(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();
                var receivePayment = GetReceivePayment(context, fromDate, toDate, p13Option, displayPayee, taxCodeIds).ToList();

                var ge = GetGeneralAccountingEventForCash(context, fromDate, toDate, p13Option, displayPayee, false, taxCodeIds).ToList();

                var cashReceiptAndPayment = GroupDetailsForCash(crInvUpg);
                var payBill = GroupDetailsForCash(pbUpg);
                var sPOR1 = GroupDetailsForCash(spropge1);
                var sPOR2 = GroupDetailsForCash(spropge2);
                var settleDbt = GroupDetailsForCash(settleDebit);
                var applyDbt = GroupDetailsForCash(applyDebit);
                var settleSaleOrderRtn = GroupDetailsForCash(settleSaleOrderReturn);
                var settleCrd = GroupDetailsForCash(settleCredit);
                var applyCrd = GroupDetailsForCash(applyCredit);
                var payRfd = GroupDetailsForCash(payRefund);
                var receiveRfd = GroupDetailsForCash(receiveRefund);
                var receivePmt = GroupDetailsForCash(receivePayment);

                // Concatenation does not de-duplicate, so a line that appears in two sources is
                // reported twice.
                var resultJoin11 =
                    cashReceiptAndPayment.Concat(payBill).Concat(sPOR1).Concat(sPOR2).Concat(settleDbt).Concat(applyDbt).
                        Concat(settleSaleOrderRtn).Concat(settleCrd).Concat(applyCrd).Concat(payRfd).Concat(receiveRfd).Concat(receivePmt).
                        Concat(GroupDetailsForCash(ge));

                // The results are materialised before the context is disposed. TouchUpGstDetails
                // modifies this list in place, using the same context.
                var result = resultJoin11.ToList();

                TouchUpGstDetails(context, result, true);

                return result;
            }
        }

        /// <summary>
        /// Gets the debity notes and credit notes detail.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="p13Option">The p13 option.</param>
        /// <returns>List of debit notes and credit note details</returns>
        internal IEnumerable<IRptGstDetailDebitNotesAndCreditNotes> GetGstDetailDebitNotesAndCreditNotes(DateTime fromDate, DateTime toDate, Period13Options p13Option)
        {
            var displayPayee = GetPrefDisplayPayee();

            using (var context = CreateEFFlatDataContext())
            {
                var resultSet = GetEventsForCreditNotesAndDebitNotes(context, fromDate, toDate, p13Option, displayPayee);
                // Ids start at 0 and follow the enumeration order of the result set.
                var i = 0;

				foreach (var detailCreditNoteAndDebitNote in resultSet)
				{
					//since the query only returns groups, assign a unique number to each
					detailCreditNoteAndDebitNote.Id = i++;
				}

				// If the result set is a deferred query, enumerating it again after the context is
				// disposed would not keep the Ids assigned above.
				return resultSet.Cast<IRptGstDetailDebitNotesAndCreditNotes>();
            }
        }

        /// <summary>
        /// Gets the report of GST adjustment.
        /// </summary>
        /// <param name="fromDate">From date.</param>
        /// <param name="toDate">To date.</param>
        /// <param name="p13Option">The p13 option.</param>
        /// <param name="isSale">Ture for sale report.</param>
        /// <returns></returns>
        internal IEnumerable<IRptGSTAdjustment> GetGstAdjustment(
            DateTime fromDate, DateTime toDate, Period13Options p13Option, bool isSale)
        {
            var result = new List<IRptGSTAdjustment>();
            // Adjustments are always taken from the cash-basis detail, for all tax codes,
            // whichever basis the caller reports on.
            var taxCashResult = GetGstDetailCash(fromDate, toDate, p13Option, null);

            IEnumerable<IRptGSTDetail> taxCashResultFlat = taxCashResult;

            if (isSale)
            {
                // A sale report keeps only lines with a non-zero sale value, and a purchase report
                // keeps only lines with a non-zero purchase value. Lines with neither are dropped
                // from both.
                taxCashResultFlat = taxCashResult.Where(l => l.SaleValue.GetValueOrDefault(0) != 0);
            }
            else
            {
                taxCashResultFlat = taxCashResult.Where(l => l.PurchaseValue.GetValueOrDefault(0) != 0);
            }

            var dateChange2010 = new DateTime(2010, 10, 01);
            // The constant is used both as a multiplier on the recorded tax and, in the mismatch
            // branches, together with a factor of 9. Changing it changes every adjusted 12.5%
            // line.
            const decimal difference = 0.1304347826086956521739130435m;

            foreach (var item in taxCashResultFlat)
            {
                var itemResult = new RptGSTAdjustment();
                itemResult.Id = item.EventId;
                itemResult.PurchaseValue = item.PurchaseValue.HasValue ? item.PurchaseValue.Value : 0;
                itemResult.TaxPaid = item.TaxPaid.HasValue ? item.TaxPaid.Value : 0;
                // The calculated tax is rounded here before it is compared with the recorded tax,
                // so sub-cent differences do not push a line into the mismatch branch.
                itemResult.TaxPaidCalculated = item.TaxPaidCalculated.HasValue ? item.TaxPaidCalculated.Value.Round() : 0;
                itemResult.SaleValue = item.SaleValue.HasValue ? item.SaleValue.Value : 0;
                itemResult.TaxCollected = item.TaxCollected.HasValue ? item.TaxCollected.Value : 0;
                itemResult.TaxCollectedCalculated = item.TaxCollectedCalculated.HasValue ? item.TaxCollectedCalculated.Value.Round() : 0;
                itemResult.TaxId = item.TaxId;
                itemResult.TaxCode = item.TaxCode;
	            itemResult.TaxDescription = item.TaxDescription;
                itemResult.GSTDetail = item;

                //We adjust the tax amounts that are 12.5% taxcode IF Date is after Oct 1 2010 AND database is NZ
                if (item.Rate.GetValueOrDefault(0) == 12.5m &&
                    item.Date.CompareTo(dateChange2010) > 0 &&
                    CompanyFile.ProductProfile.ComplianceRegion == ComplianceRegion.NZ)
                {
                    //We know the tax amount calcuated will not tie back so we modify the calculated tax
                    // to include the existing 'missing' difference
                    if (itemResult.TaxCollected == itemResult.TaxCollectedCalculated)
                    {
                        // When the recorded and calculated tax agree, the calculated value is
                        // rebuilt as the sale value plus the recorded tax times the constant. With
                        // a sale value of 100 and a collected tax of 23, this gives 100 + 23 ×
                        // 0.1304… = 103.
                        itemResult.TaxCollectedCalculated =
                            (itemResult.SaleValue + (itemResult.TaxCollected * difference)).Round();
                    }
                    else
                    {
                        // When the recorded and calculated tax disagree, the calculated value
                        // comes from the recorded tax alone, and the sale value is ignored. A
                        // collected tax of 23 gives 23 × 9 × 0.1304… = 27.
                        itemResult.TaxCollectedCalculated =
                            ((itemResult.TaxCollected * 9 * difference)).Round();
                    }

                    if (itemResult.TaxPaid == itemResult.TaxPaidCalculated)
                    {
                        // This mirrors the collected branch for purchases. A line with no purchase
                        // side has zeros here, so it yields 0 and adds no difference.
                        itemResult.TaxPaidCalculated = (itemResult.PurchaseValue + (itemResult.TaxPaid * difference)).Round();
                    }
                    else
                    {
                        itemResult.TaxPaidCalculated = ((itemResult.TaxPaid * 9 * difference)).Round();
                    }
                }
                else
                {
                    //otherwise the calculated data is the existing tax without difference
                    itemResult.TaxCollectedCalculated = itemResult.TaxCollected;
                    itemResult.TaxPaidCalculated = itemResult.TaxPaid;
                }

                //Populate difference to GSTAdjustment (ie the number that comes off the BAS)
                itemResult.GSTCollectedDifference = itemResult.TaxCollectedCalculated - itemResult.TaxCollected;
                itemResult.GSTPaidDifference = itemResult.TaxPaidCalculated - itemResult.TaxPaid;

                result.Add(itemResult);
            }

            return result;
        }

        /// <summary>
        /// Gets the sale purchase value no round.
        /// </summary>
        /// <param name="totalAmount">The total amount.</param>
        /// <param name="taxAmount">The tax amount.</param>
        /// <param name="paidAmount">The paid amount.</param>
        /// <param name="lineAmount">The line amount.</param>
        /// <returns></returns>
        private static decimal? GetSalePurchaseValueNoRound(decimal totalAmount, decimal taxAmount,
            decimal? paidAmount, decimal? lineAmount)
        {
            // The function returns null rather than dividing by zero when the total including tax
            // is zero, and returns null when nothing was paid. Otherwise the paid amount is split
            // by the line's share. For example, a line of 50 on a total of 100 plus tax of 10,
            // with 55 paid, gives 50 / 110 × 55 = 25.
            if (totalAmount + taxAmount == decimal.Zero)
            {
                return null;
            }
            else if (!paidAmount.HasValue || paidAmount.Value == 0)
            {
                return null;
            }
            return (lineAmount.GetValueOrDefault(0) / (totalAmount + taxAmount)) * paidAmount.Value;
        }

        /// <summary>
        /// Gets the sale purchase refund value no round.
        /// </summary>
        /// <param name="totalInvPurchAmount">The total amount.</param>
        /// <param name="totalInvPurchPaidAmount">The total amount.</param> 
        /// <param name="totalInvPurchTaxAmount">The tax amount.</param>
        /// <param name="totalRefundAmount">The paid amount.</param>
        /// <param name="invPurchLineAmount">The line amount.</param>
        /// <param name="description">Line description.</param>
        /// <returns></returns>
        private static decimal? GetSalePurchaseRefundValueNoRound(decimal totalInvPurchAmount, decimal totalInvPurchPaidAmount, decimal totalInvPurchTaxAmount,
            decimal? totalRefundAmount, decimal? invPurchLineAmount, string description)
        {
            // Null is returned when the total is zero, or when the line or the refund amount is
            // null or zero. The result is always negated, so refunds reduce the reported value.
            if (totalInvPurchAmount + totalInvPurchTaxAmount == decimal.Zero)
            {
                return null;
            }
            else if (!invPurchLineAmount.HasValue || invPurchLineAmount.Value == 0)
            {
                return null;
            }
            else if (!totalRefundAmount.HasValue || totalRefundAmount.Value == 0)
            {
                return null;
            }
            else
            {
                // Both branches multiply the same three quantities, so for a non-zero total they
                // give the same value. They differ only in the order of the decimal operations.
                if(totalInvPurchPaidAmount == totalInvPurchAmount + totalInvPurchTaxAmount)
                {
                    //Apply in Full so value reported is the sale/purchase value
                    return -((invPurchLineAmount.Value / (totalInvPurchAmount + totalInvPurchTaxAmount)) * totalRefundAmount.Value);
                }
                else
                {
                    //Payment for Full so need to compare the refund value
                    return -((totalRefundAmount.Value / (totalInvPurchAmount + totalInvPurchTaxAmount)) * invPurchLineAmount.Value);
                }
            }
        }

        /// <summary>
        /// Gets the tax value no round.
        /// </summary>
        /// <param name="totalAmount">The total amount.</param>
        /// <param name="taxAmount">The tax amount.</param>
        /// <param name="paidAmount">The paid amount.</param>
        /// <param name="effectiveTaxAmount">The effective tax amount.</param>
        /// <param name="behaviour">The behaviour.</param>
        /// <returns></returns>
        private static decimal? GetTaxValueNoRound(decimal totalAmount, decimal taxAmount,
            decimal? paidAmount, decimal? effectiveTaxAmount, int? behaviour)
        {
            decimal effectiveTaxValue = 0;

            // Null is returned instead of zero when the total, the paid amount or the effective
            // tax is zero. This lets callers tell "no tax" apart from "nothing to report".
            if (totalAmount + taxAmount == decimal.Zero)
            {
                return null;
            }
            else if (!paidAmount.HasValue || paidAmount.Value == 0)
            {
                return null;
            }
            else if (effectiveTaxAmount == null || effectiveTaxAmount == 0)
            {
                return null;
            }
            // The tax is multiplied by the paid amount before dividing. With a tax of 10, 55 paid
            // and a total of 110, this gives 5.
            effectiveTaxValue = ((effectiveTaxAmount.Value * paidAmount.Value) / (totalAmount + taxAmount));

            // The sign flips only for tax-exclusive lines. A null behaviour keeps the positive
            // value.
            if (behaviour.HasValue && behaviour.Value == (int)LineTaxCalcType.TaxExclusive)
            {
                effectiveTaxValue = -effectiveTaxValue;
            }
            return effectiveTaxValue;
        }

        /// <summary>
        /// Get Tax Amout based on the CollectedBehavious
        /// </summary>
        /// <param name="taxAmount"></param>
        /// <param name="behaviour"></param>
        /// <returns></returns>
        private static decimal? GetTaxValue(decimal? taxAmount, int behaviour)
        {
            // The sign flips only for a tax-exclusive behaviour, and a null tax amount stays null.
            if (taxAmount.HasValue && behaviour == (int)LineTaxCalcType.TaxExclusive)
            {
                return -(taxAmount ?? 0);
            }

            return taxAmount;
        }

        /// <summary>
        /// Gets the memo or payee.
        /// </summary>
        /// <param name="displayPayee">if set to <c>true</c> [display payee].</param>
        /// <param name="Address">The address.</param>
        /// <param name="Memo">The memo.</param>
        /// <returns></returns>
        private static string GetMemoOrPayee(bool displayPayee, string Address, string Memo)
        {
            // The memo is used whenever the payee is not wanted or the address is null or empty,
            // so an empty address never replaces the memo.
            if (!displayPayee || String.IsNullOrEmpty(Address))
            {
                return Memo;
            }
            else return Address;
        }

        private bool GetPrefDisplayPayee()
        {
            // The preference is read through a cast to IIntCompanyPreferences, which throws if the
            // preferences object does not implement that interface.
            var p = CompanyFile.Application.CreateService<ICompanyPreferencesService>(CompanyFile).GetPreferences();

            return ((IIntCompanyPreferences)p).DisplayPayee;
        }

        /// <summary>
        /// Gets the local currency.
        /// </summary>
        /// <returns></returns>
        private RptCurrency GetLocalCurrency()
        {
            var settings = new CompanySettingsHelper(CompanyFile);
            return settings.GetLocalCurrency();
        }

        #region Inner classes

        internal class CardInfos
        {
            /// <summary>
            /// Gets or sets the card id.
            /// </summary>
            /// <value>
            /// The card id.
            /// </value>
            public int CardId { get; set; }
            /// <summary>
            /// Gets or sets the name of the card name last comma first.
            /// </summary>
            /// <value>
            /// The name of the card name last comma first.
            /// </value>
            public string CardNameLastCommaFirst { get; set; }
            /// <summary>
            /// Gets or sets the type of the card.
            /// </summary>
            /// <value>
            /// The type of the card.
            /// </value>
            public CardType CardType { get; set; }
            /// <summary>
            /// Gets or sets the gst id.
            /// </summary>
            /// <value>
            /// The gst id.
            /// </value>
            public string GstId { get; set; }
            /// <summary>
            /// Gets or sets the ABN.
            /// </summary>
            /// <value>
            /// The ABN.
            /// </value>
            public string ABN { get; set; }
            /// <summary>
            /// Gets or sets the ABN branch.
            /// </summary>
            /// <value>
            /// The ABN branch.
            /// </value>
            public string ABNBranch { get; set; }
        }

        #endregion
    }
}
