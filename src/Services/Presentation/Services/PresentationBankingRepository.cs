/*
 * Builds remittance advice summaries for customer credit refund events. Each summary carries the
 * company's details and the sale invoices the refund was allocated against.
 * GetRemittanceAdviceCreditRefunds first loads the allocation lines for the requested refunds,
 * grouped by refund id, through GetRemittanceCreditRefundsLine. It then projects each matching
 * refund event into a summary, attaching its lines through FixUpFrmRemittanceAdviceLine, which
 * stamps each line with the refund's currency. Also present are context factories, an undeposited
 * funds account lookup and fixed lists of spent and received money line types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Enums;
using BusinessEventLineTypes = VALNEVIK.Huxley.API.Enums.BusinessEventLineTypes;
using VALNEVIK.Huxley.BusinessLayer;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Entities.EF.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Report.API;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.RemittanceAdvice;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Services.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms;
using VALNEVIK.Huxley.VersionIndependent.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationBankingRepository : BasePresentationRepository
    {
        /// <summary>
        /// Each call opens a new context for the current company file, and the caller must dispose
        /// it, as GetRemittanceAdviceCreditRefunds does with a using block.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext() => PresentationDataContextFactory.GetEFPresentationContext(CompanyFile);
        private IEFFlatPresentationContext CreateEFFlatDataContext() => PresentationDataContextFactory.GetEFFlatPresentationContext(CompanyFile);

        /// <summary>
        /// Returns null when there is no UndepositedFunds default setting or the setting has no
        /// account id. Otherwise it loads the account row with that record id.
        /// </summary>
        private PFAccount GetUndepositedFundsAccount(IEFFlatPresentationContext dataContext)
        {
            var undepositedFundsAccountId = CompanyFile.DefaultAccountSettingsService.GetDefaultAccounts()
                .FirstOrDefault(x => x.SettingType == DefaultAccountSettingType.UndepositedFunds);

            if (undepositedFundsAccountId == null || !undepositedFundsAccountId.AccountId.HasValue)
            {
                return null;
            }

            var accountId = undepositedFundsAccountId.AccountId.Value;
            // First throws if no account row has the configured id, so a setting pointing at a
            // missing account surfaces as an exception rather than null.
            return dataContext.GetTable<PFAccount>()
                .First(acct => acct.RecordID == accountId);
        }

        /// <summary>
        /// Lazily yields a fixed sequence of spent money line types in the order written, and
        /// rebuilds the sequence on every enumeration.
        /// </summary>
        private static IEnumerable<BusinessEventLineTypes> GetCashPaymentEventElectonricPaymentBusinessEventLines()
        {
            yield return BusinessEventLineTypes.SpentMoney;
            yield return BusinessEventLineTypes.SpentMoneyTransferNonGst;
            yield return BusinessEventLineTypes.SpentMoneyTransferGST;
            yield return BusinessEventLineTypes.SpentMoneyTransferVAT;
            yield return BusinessEventLineTypes.SpentMoneyTransferBAS;
            yield return BusinessEventLineTypes.SpentMoney;
            yield return BusinessEventLineTypes.SpentMoneyTransferMisc;
        }

        /// <summary>
        /// Yields the received money line types, including surcharge, supplier refund and quick
        /// cash types, in a fixed order on each enumeration.
        /// </summary>
        private static IEnumerable<BusinessEventLineTypes> GetCashReceiptEventBankDepositBusinessEventLines()
        {
            yield return BusinessEventLineTypes.ReceivedMoney;
            yield return BusinessEventLineTypes.ReceivedMoneyTransferExempt;
            yield return BusinessEventLineTypes.ReceivedMoneyTransferNonGst;
            yield return BusinessEventLineTypes.ReceivedMoneyTransferGst;
            yield return BusinessEventLineTypes.ReceivedMoneyTransferBAS;
            yield return BusinessEventLineTypes.ReceivedMoneyTransferCashback;
            yield return BusinessEventLineTypes.ReceivedMoneyTransferMisc;
            yield return BusinessEventLineTypes.RecieptSurchargeForSales;
            yield return BusinessEventLineTypes.RecieptSurchargeForServices;
            yield return BusinessEventLineTypes.ReceivedMoneyTransferForeign;
            yield return BusinessEventLineTypes.RecieptRefundFromSupplier;
            yield return BusinessEventLineTypes.ReceivedMoneyTransferNonrec;
            yield return BusinessEventLineTypes.QuickCash;
        }

        internal IEnumerable<IFrmRemittanceAdviceSummary> GetRemittanceAdviceCreditRefunds(IFormFilterParameters parameters)
        {
            // Materialising the ids once lets both the line query and the event filter use the
            // same list.
            var refundIds = parameters.FormIds.ToList();
            var company = CompanyFile.Company;
            using (var dataContext = CreateEFDataContext())
            {
                // When the file has no local currency, the code falls back to an empty code
                // instead of failing.
                var localCurrencyCode = dataContext.GetLocalCurrency()?.Code ?? string.Empty;

                // The lines are loaded before the main query so each projected refund can look up
                // its own lines by record id.
                var refundLines = GetRemittanceCreditRefundsLine(dataContext, refundIds);

                // ToList runs the query inside the using block; returning a deferred query would
                // leave it to execute after the context is disposed. A refund without
                // ForeignCurrencyId gets the local currency code. ChequeAmount includes tax, so
                // CachedAmount 100 and CachedTaxAmount 10 give 110.
                return dataContext.GetTable<PBusinessEvent>().OfType<PPayRefundEvent>()
                    .Where(refund => refundIds.Contains(refund.RecordID))
                    .Select(refund => new
                    {
                        refund,
                        currencyCode = refund.ForeignCurrencyId.HasValue
                            ? refund.ForeignCurrencyCode
                            : localCurrencyCode 
                    })
                    .Select(newRefund => new FrmRemittanceAdviceSummary
                    {
                        ABN = company.ABN,
                        ABNBranch = company.ABNBranch,
                        ACN = company.ACN,
                        Category = newRefund.refund.Category.CategoryDescription ?? String.Empty,
                        ChequeAmount = newRefund.refund.CachedAmount + newRefund.refund.CachedTaxAmount,
                        ChequeAmountForeign = newRefund.refund.CachedAmountForeign + newRefund.refund.CachedTaxAmountForeign,
                        ChequeNumber = newRefund.refund.Description,
                        CompanyAddress = company.Address,
                        CompanyName = company.CompanyName,
                        Date = newRefund.refund.DateOccurred,
                        Id = newRefund.refund.RecordID,
                        Memo = newRefund.refund.Memo,
                        ForeignCurrencyId = newRefund.refund.ForeignCurrencyId,
                        remittanceAdviceLine = FixUpFrmRemittanceAdviceLine(refundLines, newRefund.refund, newRefund.currencyCode, newRefund.refund.ForeignCurrencyId),
                        Payee = newRefund.refund.Address,
                        SalesTaxNumber = company.SalesTaxNO
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Returns the refund's stored line list, or a new empty list when it has no allocated sale
        /// lines. The lines are changed in place, so the currency code and foreign currency id are
        /// written onto the objects held in the dictionary.
        /// </summary>
        private static IList<FrmRemittanceAdviceLine> FixUpFrmRemittanceAdviceLine(IDictionary<int, IList<FrmRemittanceAdviceLine>> refundLines, PPayRefundEvent refund, string currencyCode, int? foreignCurrencyId)
        {
            var remittanceAdviceLines = refundLines.GetValueOr(refund.RecordID, () => new List<FrmRemittanceAdviceLine>());

            remittanceAdviceLines.ForEach(frmRemittanceAdviceLine =>
            {
                frmRemittanceAdviceLine.CurrencyCode = currencyCode;
                frmRemittanceAdviceLine.ForeignCurrencyId = foreignCurrencyId;
            });
            return remittanceAdviceLines;
        }

        /// <summary>
        /// Joins each refund-for-sale line to the sale event it references, so lines whose
        /// SaleEventId matches no sale are dropped. It keeps only lines whose parent refund is
        /// among refundIds and groups them by that parent id. For example, refund 7 with
        /// allocations against two invoices maps key 7 to two lines, each carrying that invoice's
        /// number and date.
        /// </summary>
        private static IDictionary<int, IList<FrmRemittanceAdviceLine>> GetRemittanceCreditRefundsLine(IEFPresentationContext dataContext, IEnumerable<int> refundIds)
        {
            // The null check on ParentBusinessEventId runs before .Value is read, so lines without
            // a parent are excluded rather than failing. The final ToDictionary only recasts each
            // grouped value to IList.
            return dataContext.GetTable<PBusinessEventLine>().OfType<PPayRefundForSaleEventLine>()
                .Join(dataContext.GetTable<PBusinessEvent>().OfType<PSaleEvent>(), refund => refund.SaleEventId, sale => sale.RecordID, (refund, sale) => new {refund, sale})
                .Where(r => r.refund.ParentBusinessEventId != null && refundIds.Contains(r.refund.ParentBusinessEventId.Value))
                .Select(k => new
                {
                    RefundId = k.refund.ParentBusinessEventId.Value,
                    Line = new FrmRemittanceAdviceLine
                    {
                        AllocationAmountForeign = k.refund.AmountForeign,
                        AllocationAmount = k.refund.Amount,
                        InvoiceNo = k.sale.Description,
                        InvoiceDate = k.sale.DateOccurred
                    }
                }).ToMultiValueDictionary(k => k.RefundId, v => v.Line).ToDictionary(p => p.Key, p => (IList<FrmRemittanceAdviceLine>)p.Value);
        }
    }

    
}
