/*
 * Builds the rows behind the GST and sales tax reports for one company file: tax code listings
 * with linked card names, reconciliation summaries and details per tax-linked account, amount
 * variance rows, and a card name and tax-number cache. Each method opens either an EF presentation
 * context from the injected factory or an RptTaxCodesUtility helper inside a using block, so the
 * connection lives only for that call. The reconciliation methods first read the tax-linked
 * account list, then fetch all linked account balances in one batch, then look each balance up per
 * tax code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.API.Enums;
using TaxCodeType = VALNEVIK.Huxley.API.Entities.TaxCodeType;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Services;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Services.Presentation.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using PresentationCard = VALNEVIK.Huxley.PresentationDomain.PresentationEntities.TaxCodeList;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationGstSalesTaxReportsRepository : BasePresentationRepository
    {
        internal PresentationGstSalesTaxReportsRepository(ICompanyFile companyFile)
            : base(companyFile)
        { }

        public PresentationGstSalesTaxReportsRepository(ICompanyFile companyFile, IPresentationDataContextFactory presentationDataContextFactory)
            : base(companyFile, presentationDataContextFactory)
        { }

        /// <summary>
        /// Each call returns a new context; callers own it and dispose it through using.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return this.PresentationDataContextFactory.GetEFPresentationContext(this.CompanyFile);
        }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return this.PresentationDataContextFactory.GetEFFlatPresentationContext(this.CompanyFile);
        }


        /// <summary>
        /// Projects every tax code and every card into PresentationCard objects, then joins them in
        /// memory to fill LinkCardName; codes whose CardRecordID matches no card keep the empty
        /// LinkCardName.
        /// </summary>
        internal IEnumerable<ITaxCodeList> GetTaxlist()
        {
            using (var dc = this.CreateEFDataContext())
            {

                var cardList = dc.GetTable<PTaxCode>().Select(T => new PresentationCard()
                {
                    Id = T.RecordID,
                    Rate = T.Rate,
                    Threshold = T.Threshold,
                    CardRecordID = T.CardRecordId,
                    TaxCodeType = T.TaxCodeType,
                    Code = T.Code,
                    Description = T.Description,
                    IncludeInGstReturn = T.IncludeInGstReturn,
                    CollectedAccountId = T.CollectedBehaviour,
                    PayedBehaviour = T.PayedBehaviour,
                    CalculatedMethod = T.CalculationMethod,
                    RoundingMethod = T.RoundingMethod,
                    LinkCardName = ""
                }).Distinct().ToList();

                var cards = dc.GetTable<PCard>().Select(C => new PresentationCard()
                {
                    Id = C.RecordID,
                    CompanyName = C.CompanyName,
                    LastName = C.Name,
                    IsIndivitual = C.IsIndividual
                }).ToList();


                // Nested scan over codes and cards; if several cards share an Id, the last one
                // scanned sets the name.
                foreach (var taxCode in cardList)
                {
                    foreach (var card in cards)
                    {
                        if (taxCode.CardRecordID == card.Id)
                        {
                            if (taxCode.CardRecordID != null)
                            {
                                // Individual cards show their Name (held in LastName), and other
                                // cards show CompanyName.
                                taxCode.LinkCardName = card.IsIndivitual == true ? card.LastName : card.CompanyName;
                            }
                        }
                    }
                }

                return cardList.Cast<ITaxCodeList>().ToList();
            }
        }

        internal IEnumerable<IRptTaxLinkedAccount> GetTaxLinkedAccountList()
        {
            using (var helper = new RptTaxCodesUtility(this.CompanyFile))
            {
                return helper.GetTaxLinkedAccountList();
            }
        }

        /// <summary>
        /// Uses yield return, so nothing runs and the helper is not disposed until the caller
        /// enumerates the result to the end or disposes the enumerator.
        /// </summary>
        internal IEnumerable<IRptTaxInformationReconciliation> GetTaxInformationReconciliationSummaryList(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            using (var helper = new RptTaxCodesUtility(this.CompanyFile))
            {
                var taxCodeList = helper.GetTaxLinkedAccountList();

                var accountsBalance = new ReportAccountBalanceHelper(this.CompanyFile);
                // Balances are taken as at toDate only, for codes that have a linked account;
                // ToDictionary throws if the balance helper returns the same Id twice.
                var accountBalanceList = accountsBalance.GetAccountBalances(toDate, option,
                    taxCodeList.Where(a => a.AccountRecordId.HasValue).Select(a => a.AccountRecordId.Value).ToList(), null).ToDictionary(a => a.Id, a => a.Amount);

                foreach (var taxCode in taxCodeList)
                {
                    decimal taxCollected;
                    decimal taxPaid;

                    // Collected and paid totals cover the fromDate to toDate range; the account
                    // flags tell the helper which sides to compute.
                    helper.GetTaxCollectedAndTaxPaid(taxCode.TaxCodeId, taxCode.IsTaxCollectedAccount, taxCode.IsTaxPaidAccount, fromDate, toDate, option, out taxCollected, out taxPaid);

                    
                    // Codes with no linked account report a zero actual balance instead of a
                    // dictionary lookup.
                    var actualBalance = !taxCode.AccountRecordId.HasValue ? decimal.Zero : accountBalanceList.GetValueElseDefault(taxCode.AccountRecordId.Value);

                    yield return new RptTaxInformationReconciliation(taxCode.TaxCodeId, taxCode.Code, taxCode.Description, taxCode.Rate, taxCode.CodeType, taxCollected, taxPaid, actualBalance,
                        taxCode.AccountRecordId, taxCode.AccountIdentifier, taxCode.AccountType, taxCode.AccountName, taxCode.AccountDescription);
                }
            }
        }

        /// <summary>
        /// Unlike the summary, this builds the whole list eagerly before the helper is disposed.
        /// </summary>
        internal IEnumerable<IRptTaxInformationReconciliationDetail> GetTaxInformationReconciliationDetailList(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            using (var helper = new RptTaxCodesUtility(this.CompanyFile))
            {
                var list = new List<IRptTaxInformationReconciliationDetail>();

                var taxCodeList = helper.GetTaxLinkedAccountList();

                var accountsBalance = new ReportAccountBalanceHelper(this.CompanyFile);
                var accountBalanceList = accountsBalance.GetAccountBalances(toDate, option,
                    taxCodeList.Where(a => a.AccountRecordId.HasValue).Select(a => a.AccountRecordId.Value).ToList(), null).ToDictionary(a => a.Id, a => a.Amount);

                foreach (var taxCode in taxCodeList)
                {
                    var actualBalance = !taxCode.AccountRecordId.HasValue ? decimal.Zero : accountBalanceList.GetValueElseDefault(taxCode.AccountRecordId.Value);
                    // Summary object with zero collected and paid amounts, passed to the helper so
                    // each detail row carries the code and account fields.
                    var card = new RptTaxInformationReconciliation(taxCode.TaxCodeId, taxCode.Code, taxCode.Description, taxCode.Rate, taxCode.CodeType, decimal.Zero, decimal.Zero, actualBalance,
                        taxCode.AccountRecordId, taxCode.AccountIdentifier, taxCode.AccountType, taxCode.AccountName, taxCode.AccountDescription);

                    // The first call uses the collected flag as is; a code linked only to a paid
                    // account therefore gets its paid transactions here.
                    var transList = helper.GetTaxTransaction(taxCode.TaxCodeId, taxCode.IsTaxCollectedAccount, fromDate, toDate, option, card).ToList();
                    // When one account is both collected and paid, the paid-side transactions are
                    // added and the combined list is re-sorted by date, then reference code.
                    if (taxCode.IsTaxCollectedAccount && taxCode.IsTaxPaidAccount)
                    {
                        transList = transList.Concat(helper.GetTaxTransaction(taxCode.TaxCodeId, false, fromDate, toDate, option, card)).OrderBy(a => a.DateOccurred).
                            ThenBy(a => a.TransactionReferenceCode).ToList();
                    }
                    if (transList.Any())
                        list.AddRange(transList);
                    else
                    {
                        // Codes with no transactions still get one placeholder row: id 0,
                        // DateTime.MinValue, empty strings and -1 as the last value, so every tax
                        // code appears in the detail report.
                        var noTransOccured = new RptTaxInformationReconciliationDetail(0, card.TaxCodeID, card.Code, card.Description, card.Rate, card.CodeType, decimal.Zero, decimal.Zero, card.ActualAccountBalance,
                        card.AccountRecordID, card.AccountIdentifier, card.AccountType, card.AccountName, taxCode.AccountDescription, DateTime.MinValue, false, string.Empty, string.Empty, string.Empty, String.Empty, -1);

                        list.Add(noTransOccured);
                    }
                }

                return list;
            }
        }

        /// <summary>
        /// Walks the report tax list in Code order and asks the helper for variance rows once per
        /// linked account side.
        /// </summary>
        internal IEnumerable<IRptTaxAmountVariance> GetTaxAmountVarianceList(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            using (var helper = new RptTaxCodesUtility(this.CompanyFile))
            {
                var list = new List<IRptTaxAmountVariance>();

                foreach (var taxCode in this.GetRptTaxlist().OrderBy(a => a.Code))
                {
                    // Paid account side, with false as the collected flag.
                    if (taxCode.PAcctRecordId != null)
                    {
                        var transList = helper.GetTaxAmountVarianceTransaction((TaxCodeType)taxCode.TaxCodeType, taxCode.Code, taxCode.Description, taxCode.Threshold, false, taxCode.PAcctRecordId,
                                taxCode.PIdentifier, taxCode.PAccType, taxCode.PAccName, taxCode.Id, fromDate, toDate, option);
                        list.AddRange(transList);
                    }

                    if (taxCode.CAcctRecordId != null)
                    {
                        // Collected account side, with true; a code with both accounts yields both
                        // sets of rows.
                        var transList = helper.GetTaxAmountVarianceTransaction((TaxCodeType)taxCode.TaxCodeType, taxCode.Code, taxCode.Description, taxCode.Threshold, true, taxCode.CAcctRecordId,
                                taxCode.CIdentifier, taxCode.CAccType, taxCode.CAccName, taxCode.Id, fromDate, toDate, option);
                        list.AddRange(transList);
                    }
                    // Codes with neither account still get one helper call, with null account
                    // fields.
                    if (taxCode.PAcctRecordId == null && taxCode.CAcctRecordId == null)
                    {
                        var transList = helper.GetTaxAmountVarianceTransaction((TaxCodeType)taxCode.TaxCodeType, taxCode.Code, taxCode.Description, taxCode.Threshold, false, null,
                                null, null, null, taxCode.Id, fromDate, toDate, option);
                        list.AddRange(transList);
                    }


                }
                return list;

            }
        }

        /// <summary>
        /// Loads display names and tax numbers for each distinct card referenced by the exception
        /// rows, keyed by card record id.
        /// </summary>
        private TaxCodeExceptionCashCache GetTaxCodeExceptionCashCache(IEFFlatPresentationContext dc, IEnumerable<RptTaxCodeExceptions> list)
        {
            var cache = new TaxCodeExceptionCashCache();
            // Null card ids become 0 and are dropped here; they are served by the 0 entry added at
            // the end.
            var cardList = list.Select(c => c.CardId.GetValueOrDefault(0)).Distinct().Where(r => r != 0);
            // Company cards use CompanyName; individuals use "Name, Name2", or Name alone when
            // Name2 is empty. For example, Name "Smith" and Name2 "Jo" give "Smith, Jo".
            cache.Card = dc.GetTable<PFCard>().Where(c => cardList.Contains(c.RecordID)).ToDictionary(c => c.RecordID, c => new CardInfo()
            {
                Name = !c.IsIndividual ? c.CompanyName : (string.IsNullOrEmpty(c.Name2)) ? c.Name : string.Format("{0}, {1}", c.Name, c.Name2)
            });

            // New Zealand files store the GST number; other regions store the ABN and its branch.
            if (this.CompanyFile.ProductProfile.ComplianceRegion == ComplianceRegion.NewZealand)
            {
                dc.GetTable<PFCustomerSellingDetails>().Where(cs => cardList.Contains(cs.CustomerId)).ForEach(cs =>
                {
                    cache.Card[cs.CustomerId].GstId = cs.TaxIdNumber;
                });
                // Supplier details are applied after customer details, so a card that is both
                // keeps the supplier values.
                dc.GetTable<PFSupplierBuyingDetails>().Where(ps => cardList.Contains(ps.SupplierId)).ForEach(ps =>
                {
                    cache.Card[ps.SupplierId].GstId = ps.TaxIdNumber;
                });
            }
            else
            {
                dc.GetTable<PFCustomerSellingDetails>().Where(cs => cardList.Contains(cs.CustomerId)).ForEach(cs =>
                {
                    var price = cache.Card[cs.CustomerId];
                    price.ABNBranch = cs.ABNBranch;
                    price.ABNNumber = cs.ABNNumber;
                });
                dc.GetTable<PFSupplierBuyingDetails>().Where(ps => cardList.Contains(ps.SupplierId)).ForEach(ps =>
                {
                    var price = cache.Card[ps.SupplierId];
                    price.ABNBranch = ps.ABNBranch;
                    price.ABNNumber = ps.ABNNumber;
                });
            }

            // Empty entry under key 0 so rows without a card can look up the cache; key 0 cannot
            // already be present because zero ids were filtered out.
            cache.Card.Add(0, new CardInfo());

            return cache;
        }

        #region Util

        /// <summary>
        /// Decides whether an amount counts as a credit for the given event type; types not listed
        /// return defaultValue.
        /// </summary>
        internal static bool IsCreditTransaction(BusinessEventOfType type, decimal amount, bool defaultValue)
        {
            switch (type)
            {
                // Purchase bills and payments against bills count as credits when negative, for
                // example PurchasesBill with -50 gives true and with 0 gives false.
                case BusinessEventOfType.PurchasesBill:
                case BusinessEventOfType.PurchasesCreditCardBill:
                    return amount < 0;
                // Account transfers are the reverse: zero or positive amounts count as credits, so
                // a transfer of 0 gives true.
                case BusinessEventOfType.PaymentMadeCashAccountTransfer:
                    return amount >= 0;
                case BusinessEventOfType.PaymentMadeCreditCardAccountTransfer:
                    return amount >= 0;
                case BusinessEventOfType.PaymentMadeBill:
                    return amount < 0;
                case BusinessEventOfType.PaymentMadeCreditCardBill:
                    return amount < 0;
            }
            return defaultValue;
        }
        #endregion
    }
}
