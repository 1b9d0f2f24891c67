/*
 * Builds the rows of three tax code exceptions reports (sales register items, purchase register
 * items and customer invoice journal entries) as flat RptTaxCodeExceptionsInvoice records. Each
 * method takes the same path: it loads tax code names and then account, item, currency and
 * activity lookups. The filter's IsGetCopy flag picks between a get-copy loader and a details
 * loader for those lookups. A per-report Process1 method then returns the exception records, and
 * each record is paired with its line account's currency before its nested journal fields are
 * copied into a result row. The methods share no state except the inherited Context, which
 * supplies the import library id and local currency id.
 */
using VALNEVIK.Huxley.Core;
using VALNEVIK.Huxley.Core.Contracts.Reporting.GstSalesTax;
using VALNEVIK.Huxley.Db.Core.Constraints;
using VALNEVIK.Huxley.DataAccessLayer.Reporting.Helpers;
using VALNEVIK.Huxley.IAPI.Reporting.Reports.FilterObjects.GstSalesTax;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.PresentationDomain.Reporting.GstSalesTax;
using VALNEVIK.Huxley.ReportingDomain.Constraints;
using VALNEVIK.Huxley.ReportingDomain.FilterObjects.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Services;
using VALNEVIK.Huxley.Utils.Extensions;
using VALNEVIK.Huxley.Utils.LocalDate;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationGstSalesTaxReportsRepository : BasePresentationRepository
    {
        #region GetRptTaxCodeExceptionsSalesRegisterItem

        /// <summary>
        /// Sales register variant. The records come from
        /// GetRptTaxCodeExceptionsSalesRegisterItemProcess1, and every row field is read through
        /// InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase. The result is returned as an
        /// array, so the query runs once, before the method returns.
        /// </summary>
        public override async Task<IEnumerable<RptTaxCodeExceptionsInvoice>> GetRptTaxCodeExceptionsSalesRegisterItem(
                TaxCodeExceptionsFilterObjectBase filterObject)
        {
            // A new helper is created for each call, so nothing loaded here is shared across
            // report requests.
            var helper = new TaxCodeExceptionsHelper();
            // Tax code names are always read from DbBusinessDomain.Reporting, while the
            // related-table lookups below use the domain carried by the filter.
            var dic = await helper.GetGstTaxCodeNamesForFilter(DbBusinessDomain.Reporting, Context.ImportLibraryId);
            // ToDictionary builds a new Dictionary, so adding key 0 below changes only this copy
            // and not the collection the helper returned.
            var taxCodesdic = dic.ToDictionary(p => p.Key, p => p.Value);
            // Gives tax code id 0 an empty name when the source has none. The ContainsKey check is
            // needed because Dictionary.Add throws on a key that already exists.
            if (!dic.ContainsKey(0))
                taxCodesdic.Add(0, string.Empty);

            // Both loaders return the same four lookups, and the tuple deconstruction names them.
            // IsGetCopy only decides which loader fills them.
            var (acctInfoDic, itemInfoDic, currencyDic, activityInfoDic) =
                filterObject.IsGetCopy
                    ? await helper.GetRelatedTablesInfoForGstSalesTaxExceptionGetCopyAsync(
                    filterObject.DbBusinessDomain, Context.ImportLibraryId, Context.LocalCurrencyId)
                    : await helper.GetRelatedTablesInfoForGstSalesTaxExceptionDetailsAsync(
                    filterObject.DbBusinessDomain, Context.ImportLibraryId, Context.LocalCurrencyId);

            // The Process1 call receives the patched tax code names and the account and item
            // lookups, but not the activity lookup. Context is not read after this await.
            var invoices = await GetRptTaxCodeExceptionsSalesRegisterItemProcess1(filterObject, taxCodesdic, acctInfoDic, itemInfoDic).ConfigureAwait(false);

            // Select is lazy, so this account lookup only runs when ToArray is called below. Each
            // record's LineAccountId must be a key of acctInfoDic. For example, a line on account
            // 17 whose account entry has CurrencyId 3 is paired as (record, 3).
            var defTaxCodeIds = invoices
                .Select(x =>
                (
                    x,
                    acctInfoDic[x.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.LineAccountId].CurrencyId
                ));

            // Copies the nested invoice fields into a flat row. EnteredCode comes from the
            // journal's TransactionTax, and DefaultCode comes from the record built by Process1.
            // currencyDic must hold every currency id found on the line accounts; in the example
            // above the row gets ForeignCurrencyId 3 and Currency = currencyDic[3]. Account is
            // left unset in this variant.
            var result = defTaxCodeIds.Select(x => new RptTaxCodeExceptionsInvoice
            {
                DefaultItemCode = x.Item1.InvoiceItem.DefItemCode,
                EventId = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.EventId,
                Date = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.Date,
                IdNumber = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.IdNumber,
                Memo = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.Memo,
                JournalType = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.JournalType,
                Source = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.Source,
                Amount = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.LineAmount,
                LineNumber = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.LineNumber,
                CardTaxSummary =
                    x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.CardTaxSummary,
                Status = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.Status,
                PromisedDate = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.PromisedDate,
                ReferenceForCard =
                    x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.ReferenceForCard,
                SalesPersonId = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.SalesPersonId,
                ReferralSourceId =
                    x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.ReferralSourceId,
                ShippingMethodId =
                    x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.ShippingMethodId,
                CategoryId = x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.InvoiceBase.CategoryId,
                EnteredCode =
                    x.Item1.InvoiceItem.InvoiceAssembly.InvoiceJournal.TransactionTax.TaxTranCode,
                DefaultAccountCode = x.Item1.InvoiceItem.InvoiceAssembly.DefAccountCode,
                DefaultCode = x.Item1.DefaultTaxCode,
                ForeignCurrencyId = x.Item2,
                Currency = currencyDic[x.Item2],
            }).ToArray();

            return result;
        }

        /// <summary>
        /// Purchase register counterpart of the sales method. The loading steps are the same, but
        /// the row fields are read through
        /// PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal.GenericJournal.
        /// </summary>
        public override async Task<IEnumerable<RptTaxCodeExceptionsInvoice>>
            GetRptTaxCodeExceptionsPurchaseRegisterItem(
                TaxCodeExceptionsFilterObjectBase filterObject)
        {
            var helper = new TaxCodeExceptionsHelper();
            var dic = await helper.GetGstTaxCodeNamesForFilter(DbBusinessDomain.Reporting, Context.ImportLibraryId);
            // Copies the names into a new Dictionary so that the key-0 entry below does not change
            // the helper's collection.
            var taxCodesdic = dic.ToDictionary(p => p.Key, p => p.Value);
            // As in the sales method, tax code id 0 maps to an empty name unless the source
            // already supplied one.
            if (!dic.ContainsKey(0))
                taxCodesdic.Add(0, string.Empty);

            // The same IsGetCopy switch as in the sales method, using the filter's own business
            // domain.
            var (acctInfoDic, itemInfoDic, currencyDic, activityInfoDic) =
                filterObject.IsGetCopy
                    ? await helper.GetRelatedTablesInfoForGstSalesTaxExceptionGetCopyAsync(
                    filterObject.DbBusinessDomain, Context.ImportLibraryId, Context.LocalCurrencyId)
                    : await helper.GetRelatedTablesInfoForGstSalesTaxExceptionDetailsAsync(
                    filterObject.DbBusinessDomain, Context.ImportLibraryId, Context.LocalCurrencyId);

            // Unlike the sales and customer invoice variants, this Process1 also receives
            // activityInfoDic.
            var invoices = await GetRptGstSalesTaxExceptionPurchaseRegisterItemsProcess1( filterObject, taxCodesdic, acctInfoDic, itemInfoDic, activityInfoDic).ConfigureAwait(false);

            // The currency is taken from the account on the generic journal line, so that
            // LineAccountId must be present in acctInfoDic when ToArray runs.
            var defTaxCodeIds = invoices.Select(x =>
                (
                    x,
                    acctInfoDic[x.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal.GenericJournal
                        .LineAccountId].CurrencyId
                ));

            // Most fields come from GenericJournal. EnteredCode is the exception: it is read from
            // PurchaseJournal.TransactionTax, one level higher. The currency id paired above must
            // be a key of currencyDic.
            var result = defTaxCodeIds.Select(x => new RptTaxCodeExceptionsInvoice
            {
                DefaultItemCode = x.Item1.PurchaseItem.DefItemCode,
                EventId = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal.EventId,
                Date = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal.GenericJournal
                    .Date,
                IdNumber = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal.IdNumber,
                Memo = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal.GenericJournal
                    .Memo,
                JournalType = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal.JournalType,
                Source = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal.GenericJournal
                    .Source,
                Amount = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal.LineAmount,
                LineNumber = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal.LineNumber,
                CardTaxSummary = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal
                    .PurchaseGenericJournal
                    .GenericJournal
                    .CardTaxSummary,
                Status = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal
                    .Status,
                PromisedDate = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal
                    .PromisedDate,
                ReferenceForCard = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal
                    .ReferenceForCard,
                SalesPersonId = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal
                    .SalesPersonId,
                ReferralSourceId = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal
                    .ReferralSourceId,
                ShippingMethodId = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal
                    .ShippingMethodId,
                CategoryId = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.PurchaseGenericJournal
                    .GenericJournal
                    .CategoryId,
                EnteredCode = x.Item1.PurchaseItem.PurchaseAssembly.PurchaseJournal.TransactionTax.TaxTranCode,
                DefaultAccountCode = x.Item1.PurchaseItem.PurchaseAssembly.DefAccountCode,
                DefaultCode = x.Item1.DefaultTaxCode,
                ForeignCurrencyId = x.Item2,
                Currency = currencyDic[x.Item2],
            }).ToArray();

            return result;
        }

        /// <summary>
        /// Customer invoice journal variant. Rows are read through
        /// InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal.
        /// </summary>
        public override async Task<IEnumerable<RptTaxCodeExceptionsInvoice>>
            GetRptTaxCodeExceptionsCustomerInvoiceException(
                TaxCodeExceptionsFilterObjectBase filterObject)
        {
            var helper = new TaxCodeExceptionsHelper();
            var dic = await helper.GetGstTaxCodeNamesForFilter(DbBusinessDomain.Reporting, Context.ImportLibraryId);
            // No entry for tax code id 0 is added here, so Process1 gets exactly the names
            // returned for the Reporting domain.
            var taxCodesdic = dic.ToDictionary(p => p.Key, p => p.Value);
            // The loader choice matches the other two methods: IsGetCopy selects the get-copy
            // lookups, otherwise the details lookups are used.
            var (acctInfoDic, itemInfoDic, currencyDic, activityInfoDic) =
                filterObject.IsGetCopy
                    ? await helper.GetRelatedTablesInfoForGstSalesTaxExceptionGetCopyAsync(filterObject.DbBusinessDomain, Context.ImportLibraryId, Context.LocalCurrencyId)
                    : await helper.GetRelatedTablesInfoForGstSalesTaxExceptionDetailsAsync(filterObject.DbBusinessDomain, Context.ImportLibraryId, Context.LocalCurrencyId);

            // The records are materialized by this awaited call, but the pairing and projection
            // below stay deferred until ToArray.
            var invoices = await GetRptGstSalesTaxExceptionCustomerInvoiceJournalsProcess1(filterObject,taxCodesdic,acctInfoDic,itemInfoDic).ConfigureAwait(false);

            // The line account id keys acctInfoDic both here, for the currency, and again in the
            // projection, for Account. Both lookups rely on the same entry.
            var defTaxCodeIds = invoices.Select(x =>
                (
                    x,
                    acctInfoDic[x.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                        .LineAccountId].CurrencyId
                ));

            // This variant sets Account from the line account's AccountCust and leaves
            // DefaultItemCode unset. DefaultAccountCode is read directly from InvoiceJournalItem
            // rather than from an assembly level.
            var result = defTaxCodeIds.Select(x => new RptTaxCodeExceptionsInvoice
            {
                EventId = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal.EventId,
                Date = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal.Date,
                IdNumber = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .IdNumber,
                Memo = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal.Memo,
                JournalType = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .JournalType,
                Source = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal.Source,
                Amount = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .LineAmount,
                LineNumber = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .LineNumber,
                Account = acctInfoDic[x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal.LineAccountId].AccountCust,
                CardTaxSummary = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .CardTaxSummary,
                Status = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal.Status,
                PromisedDate = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .PromisedDate,
                ReferenceForCard = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .ReferenceForCard,
                SalesPersonId = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .SalesPersonId,
                ReferralSourceId = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .ReferralSourceId,
                ShippingMethodId = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .ShippingMethodId,
                CategoryId = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.SaleGenericJournal.GenericJournal
                    .CategoryId,
                EnteredCode = x.Item1.InvoiceJournalItem.InvoiceJournalEntries.TransactionTax.TaxTranCode,
                DefaultAccountCode = x.Item1.InvoiceJournalItem.DefAccountCode,
                DefaultCode = x.Item1.DefaultTaxCode,
                ForeignCurrencyId = x.Item2,
                Currency = currencyDic[x.Item2],
            }).ToArray();

            return result;
        }

        #endregion
    }
}
