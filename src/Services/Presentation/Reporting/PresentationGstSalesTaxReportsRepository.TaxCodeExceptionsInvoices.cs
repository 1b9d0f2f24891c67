/*
 * Builds the rows for the tax code exception reports. Each row pairs the tax code entered on a
 * transaction line with the default code that line was expected to carry, which comes from its
 * account, item, activity or card. Every public method follows the same path. It loads lookups
 * (tax codes, account info, currencies and others), fetches raw lines for the parameter date
 * range, currency and sort from the finance adapter, and narrows them with
 * KeepOnlyLineDetailsWithTaxAndNotFiltedOut using allow-lists of line types and transaction codes.
 * It then projects each surviving line into an RptTaxCodeExceptionsInvoice. Lookups are reloaded
 * on every call, and each method returns its own materialised list.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.IAPI.PresentationDomain.Reporting.Common;
using VALNEVIK.Huxley.LoggerFactory;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.PresentationDomain.Reporting.GstSalesTax;
using VALNEVIK.Huxley.PresentationDomain.Reporting.SalesTax;
using VALNEVIK.Huxley.ServiceModel.ReportRequests.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Services;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.SalesTax;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Supplier;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Supplier.TaxExceptions;
using VALNEVIK.Huxley.Services.Presentation.Reporting.ReportUtility;
using VALNEVIK.Huxley.Services.Presentation.Reporting.TypesConvert;
using VALNEVIK.Huxley.BusinessLayer.Finance;
using VALNEVIK.Huxley.BusinessLayer.Finance.SalesTax;
using VALNEVIK.Huxley.BusinessLayer.Supplier.Converter.TaxAccruals;
using VALNEVIK.Huxley.BusinessLayer.Supplier.Utilities;
using VALNEVIK.Huxley.CoreDomain;
using VALNEVIK.Huxley.CoreDomain.Common;
using VALNEVIK.Huxley.CoreDomain.DataAccessLayer;
using VALNEVIK.Huxley.CoreDomain.FileManagement.Company;
using VALNEVIK.Huxley.Foundation.BusinessLayer.Configuration;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Bas;
using VALNEVIK.Huxley.Mapping;
using VALNEVIK.Huxley.Presentation.API.Finance.SalesTax;
using VALNEVIK.Huxley.DataAccessLayer;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationGstSalesTaxReportsRepository : BasePresentationRepository
    {
        #region Report: Purchase / Sales Transactions Where Tax Code Does Not Match Account

        /// <summary>
        /// Produces purchase-side rows. Unlike the sale methods below, DefaultCode falls back to
        /// the line's own DefaultAccountCode field rather than to a fresh account lookup. EventType
        /// is filled here, while LineNumber is not.
        /// </summary>
        public IList<RptTaxCodeExceptionsInvoice> GetTaxCodeExceptionsPurchases(GstSalesTaxParameters parameters)
        {
            // Tax code lookup for the session; in this method it is consumed only by the filter
            // step.
            var taxCodeDic = SharedForeignKeyUtility.GetTaxCodes(HelperSession);
            // Keyed by the line's LineAccountId; supplies TaxCode, CurrencyId and AccountCust for
            // every row built below.
            var acctInfoDic = GetAcctInfos();
            var itemInfoDic = GetItemInfos();
            // Keyed by the currency id taken from the account info, so a row's currency follows
            // its account rather than any currency field on the transaction line.
            var currencyDic = GetCurrencies();
            var activityInfoDic = GetActivityInfos();
            // Selects the DefaultCode rule. With 0, the account-side default is always used. With
            // any other value, a line whose UseCardTaxCode is true reports its CardTaxCode
            // instead. For example, DefaultCodeType 1 with UseCardTaxCode true gives CardTaxCode,
            // while UseCardTaxCode false still gives the account default.
            var defaultCodeType = parameters.DefaultCodeType;

            // The date range, currency and sort type are passed straight to the repository; no
            // ordering is applied afterwards in this method.
            var purchases = AdapterFinRepo().GetPurchasesForTaxCodeExceptions(
                                parameters.DateFrom, parameters.DateTo, parameters.CurrencyId, parameters.SortType);

            // The first list names the purchase line types kept (spend money, item, service,
            // freight, credit card expenses). The second names the transaction codes kept
            // (purchase, quote, order). Each Select below wraps the previous anonymous object in a
            // member named _, so adding or removing a stage changes every _._ path that follows
            // it.
            var transactions =
                purchases
                .KeepOnlyLineDetailsWithTaxAndNotFiltedOut(taxCodeDic,
                    new List<int>
                        {
                            (int) SalePurchaseType.SpendMoney, 
                            (int) SalePurchaseType.Item, 
                            (int) SalePurchaseType.Service, 
                            (int) SalePurchaseType.Freight, 
                            (int) SalePurchaseType.CreditCardExpenses
                        },
                    new List<int>
                        {
                            (int) SalePurchaseTypeCode.Purchase,
                            (int) SalePurchaseTypeCode.Quote,
                            (int) SalePurchaseTypeCode.Order
                        }
                     )
                .Select(a=> new
                {
                    bel = a,
                    taxTranCode = acctInfoDic[a.LineAccountId].TaxCode
                })
                .Select(_ => new
                {
                    _,
                    currencyId = acctInfoDic[_.bel.LineAccountId].CurrencyId
                })
                .Select(_ => new RptTaxCodeExceptionsInvoice
                    {
                        EventId = _._.bel.RecordID,
                        EventType = _._.bel.Type,
                        Date = _._.bel.DateOccurred,
                        IdNumber = _._.bel.Description,
                        Memo = _._.bel.Memo,
                        JournalType = _._.bel.JournalType,
                        Source = _._.bel.Source,
                        CardTaxSummary = _._.bel.CardTaxSummary,
                        Status = _._.bel.Status,
                        PromisedDate = _._.bel.PromisedDate,
                        ReferenceForCard = _._.bel.ReferenceForCard,
                        SalesPersonId = _._.bel.SalesPersonId,
                        ReferralSourceId = _._.bel.ReferralSourceId,
                        ShippingMethodId = _._.bel.ShippingMethodId,
                        CategoryId = _._.bel.CategoryId,
                        CardTaxCode = _._.bel.CardTaxCode,
                        FreightTaxCode = _._.bel.FreightTaxCode,
                        UseCardTaxCode = _._.bel.UseCardTaxCode,
                        Amount = _._.bel.LineAmount,
                        Account = acctInfoDic[_._.bel.LineAccountId].AccountCust,
                        EnteredCode = _._.taxTranCode,
                        DefaultAccountCode = _._.bel.DefaultAccountCode,
                        DefaultCode = defaultCodeType == 0 || !_._.bel.UseCardTaxCode ? _._.bel.DefaultAccountCode : _._.bel.CardTaxCode,
                        ForeignCurrencyId = _.currencyId,
                        Currency = currencyDic[_.currencyId],
                    });

            // ToList runs the whole chain once and returns a concrete list, so callers can
            // enumerate it repeatedly without refetching.
            return transactions.ToList();
        }

        /// <summary>
        /// Produces sale rows for item, service and freight lines on invoices, quotes and orders.
        /// DefaultAccountCode and EnteredCode are both read from the line account's TaxCode.
        /// DefaultCode switches to the card's tax code under the DefaultCodeType rule.
        /// </summary>
        public IList<RptTaxCodeExceptionsInvoice> GetTaxCodeExceptionsServicesInvoice(GstSalesTaxParameters parameters)
        {
            var defaultCodeType = parameters.DefaultCodeType;
            var taxCodeDic = SharedForeignKeyUtility.GetTaxCodes(HelperSession);
            var acctInfoDic = GetAcctInfos();
            var itemInfoDic = GetItemInfos();
            var accountingMethod = AdapterCommRepo().GetCompanyAccountingMethodType();
            var currencyDic = GetCurrencies();
            var activityInfoDic = GetActivityInfos();

            // The same sale fetch is shared with GetTaxCodeExceptionsItemsInvoice; only the
            // line-type allow-list differs between the two methods.
            var transactions = AdapterFinRepo()
                .GetSaleTransactionsForTaxCodeExceptionsInvoice(
                    parameters.DateFrom, parameters.DateTo, parameters.CurrencyId, parameters.SortType)
                    .KeepOnlyLineDetailsWithTaxAndNotFiltedOut(taxCodeDic,
                        new List<int>
                            {
                                (int) SalePurchaseType.Item, 
                                (int) SalePurchaseType.Service, 
                                (int) SalePurchaseType.Freight
                            },
                        new List<int>
                            {
                                (int) SalePurchaseTypeCode.Invoice,
                                (int) SalePurchaseTypeCode.Quote,
                                (int) SalePurchaseTypeCode.Order
                            }
                         )
                    .Select(_ => new
                    {
                        bel = _,
                        accountTaxCode = acctInfoDic[_.LineAccountId].TaxCode
                    })
                    .Select(_ => new
                    {
                        _,
                        taxTranCode = acctInfoDic[_.bel.LineAccountId].TaxCode
                    })
                    .Select(_ => new
                    {
                        _,
                        defaultCode = defaultCodeType == 0 || !_._.bel.UseCardTaxCode ? _._.accountTaxCode : _._.bel.CardTaxCode
                    })
                    .Select(_ => new
                    {
                        _,
                        currencyId = acctInfoDic[_._._.bel.LineAccountId].CurrencyId
                    })
                    .Select(_ => new RptTaxCodeExceptionsInvoice
                    {
                        EventId = _._._._.bel.RecordID,
                        Date = _._._._.bel.DateOccurred,
                        IdNumber = _._._._.bel.Description,
                        Memo = _._._._.bel.Memo,
                        JournalType = _._._._.bel.JournalType,
                        Source = _._._._.bel.Source,
                        Amount = _._._._.bel.LineAmount,
                        LineNumber = _._._._.bel.LineNumber,
                        Account = acctInfoDic[_._._._.bel.LineAccountId].AccountCust,
                        CardTaxSummary = _._._._.bel.CardTaxSummary,
                        Status = _._._._.bel.Status,
                        PromisedDate = _._._._.bel.PromisedDate,
                        ReferenceForCard = _._._._.bel.ReferenceForCard,
                        SalesPersonId = _._._._.bel.SalesPersonId,
                        ReferralSourceId = _._._._.bel.ReferralSourceId,
                        ShippingMethodId = _._._._.bel.ShippingMethodId,
                        CategoryId = _._._._.bel.CategoryId,
                        EnteredCode = _._._.taxTranCode,
                        DefaultAccountCode = _._._._.accountTaxCode,
                        DefaultCode = _._.defaultCode,
                        ForeignCurrencyId = _.currencyId,
                        Currency = currencyDic[_.currencyId],
                    });

            // Materialises the projection so the lookups are read now, while the dictionaries
            // loaded above are still current.
            return transactions.ToList();
        }

        /// <summary>
        /// Produces sale rows for item lines only. The default code here comes from the item's
        /// DefaultItemTaxCode rather than the account. The row exposes both the item default
        /// (DefaultItemCode) and the account default (DefaultAccountCode). Account is not filled in
        /// this method.
        /// </summary>
        public IList<RptTaxCodeExceptionsInvoice> GetTaxCodeExceptionsItemsInvoice(GstSalesTaxParameters parameters)
        {
            var defaultCodeType = parameters.DefaultCodeType;
            var taxCodeDic = SharedForeignKeyUtility.GetTaxCodes(HelperSession);
            var acctInfoDic = GetAcctInfos();
            var itemInfoDic = GetItemInfos();
            var currencyDic = GetCurrencies();
            var activityInfoDic = GetActivityInfos();

            // Only item line types are kept, so every surviving line's LineItemId is used as a key
            // into itemInfoDic in the projection below.
            var transactions = AdapterFinRepo()
                .GetSaleTransactionsForTaxCodeExceptionsInvoice(
                    parameters.DateFrom, parameters.DateTo, parameters.CurrencyId, parameters.SortType)
                .KeepOnlyLineDetailsWithTaxAndNotFiltedOut(taxCodeDic,
                    new List<int>
                        {
                            (int) SalePurchaseType.Item
                        },
                    new List<int>
                        {
                            (int) SalePurchaseTypeCode.Invoice,
                            (int) SalePurchaseTypeCode.Quote,
                            (int) SalePurchaseTypeCode.Order
                        }
                     )
                .Select(_ => new
                {
                    bel = _,
                    taxTranCode = acctInfoDic[_.LineAccountId].TaxCode
                })
                .Select(_ => new
                {
                    _,
                    iitem = itemInfoDic[_.bel.LineItemId]
                })
                .Select(_ => new
                {
                    _,
                    DefaultAccountCode = acctInfoDic[_._.bel.LineAccountId].TaxCode
                })
                .Select(_ => new
                {
                    _,
                    DefaultItemTaxCode = _._.iitem.DefaultItemTaxCode
                })
                .Select(_ => new
                {
                    _,
                    defaultCode = defaultCodeType == 0 || !_._._._.bel.UseCardTaxCode ? _.DefaultItemTaxCode : _._._._.bel.CardTaxCode
                })
                .Select(_ => new
                {
                    _,
                    currencyId = acctInfoDic[_._._._._.bel.LineAccountId].CurrencyId
                })
                .Select(_ => new RptTaxCodeExceptionsInvoice
                    {
                        DefaultItemCode = _._._.DefaultItemTaxCode,
                        EventId = _._._._._._.bel.RecordID,
                        Date = _._._._._._.bel.DateOccurred,
                        IdNumber = _._._._._._.bel.Description,
                        Memo = _._._._._._.bel.Memo,
                        JournalType = _._._._._._.bel.JournalType,
                        Source = _._._._._._.bel.Source,
                        Amount = _._._._._._.bel.LineAmount,
                        LineNumber = _._._._._._.bel.LineNumber,
                        CardTaxSummary = _._._._._._.bel.CardTaxSummary,
                        Status = _._._._._._.bel.Status,
                        PromisedDate = _._._._._._.bel.PromisedDate,
                        ReferenceForCard = _._._._._._.bel.ReferenceForCard,
                        SalesPersonId = _._._._._._.bel.SalesPersonId,
                        ReferralSourceId = _._._._._._.bel.ReferralSourceId,
                        ShippingMethodId = _._._._._._.bel.ShippingMethodId,
                        CategoryId = _._._._._._.bel.CategoryId,
                        EnteredCode = _._._._._._.taxTranCode,
                        DefaultAccountCode = _._._._.DefaultAccountCode,
                        DefaultCode = _._.defaultCode,
                        ForeignCurrencyId = _.currencyId,
                        Currency = currencyDic[_.currencyId],
                    });

            // Returns the rows as a list. Each row carries three candidate codes: EnteredCode from
            // the account, DefaultItemCode from the item, and DefaultCode chosen between the item
            // default and the card code.
            return transactions.ToList();
        }

        #endregion

        #region Report: GST Code Exceptions Invoice

        /// <summary>
        /// Combines sale and purchase exceptions into one list. The two halves are fetched by
        /// separate repository calls whose rows expose different member names (RecordID and
        /// DateOccurred for sales; EventId, Date and IdNumber for purchases). Each half therefore
        /// has its own projection into the shared RptTaxCodeExceptionsInvoice shape.
        /// </summary>
        public IList<RptTaxCodeExceptionsInvoice> GetGstCodeExceptionsInvoice(GstSalesTaxParameters parameters)
        {
            var defaultCodeType = parameters.DefaultCodeType;
            var taxCodeDic = SharedForeignKeyUtility.GetTaxCodes(HelperSession);
            var acctInfoDic = GetAcctInfos();
            var itemInfoDic = GetItemInfos();
            var accountingMethod = AdapterCommRepo().GetCompanyAccountingMethodType();
            var currencyDic = GetCurrencies();
            var activityInfoDic = GetActivityInfos();

            // The sales half mirrors GetTaxCodeExceptionsServicesInvoice: item, service and
            // freight lines on invoices, quotes and orders, with the account TaxCode as the
            // default unless the card code applies.
            var salesTransactions = AdapterFinRepo()
                .GetSaleLinesForGstCodeExceptionsServicesInvoice(
                    parameters.DateFrom, parameters.DateTo, parameters.CurrencyId, parameters.SortType)
                .KeepOnlyLineDetailsWithTaxAndNotFiltedOut(taxCodeDic,
                    new List<int>
                        {
                            (int) SalePurchaseType.Item, 
                            (int) SalePurchaseType.Service,
                            (int) SalePurchaseType.Freight
                        },
                    new List<int>
                        {
                            (int) SalePurchaseTypeCode.Invoice,
                            (int) SalePurchaseTypeCode.Quote,
                            (int) SalePurchaseTypeCode.Order                            
                        }
                     )
                .Select(_ => new
                {
                    bel = _,
                    accountTaxCode = acctInfoDic[_.LineAccountId].TaxCode
                })
                .Select(_ => new
                {
                    _,
                    taxTranCode = acctInfoDic[_.bel.LineAccountId].TaxCode
                })
                .Select(_ => new
                {
                    _,
                    defaultCode = defaultCodeType == 0 || !_._.bel.UseCardTaxCode ? _._.accountTaxCode : _._.bel.CardTaxCode
                })
                .Select(_ => new
                {
                    _,
                    currencyId = acctInfoDic[_._._.bel.LineAccountId].CurrencyId
                })
                .Select(_ => new RptTaxCodeExceptionsInvoice
                {
                    EventId = _._._._.bel.RecordID,
                    Date = _._._._.bel.DateOccurred,
                    IdNumber = _._._._.bel.Description,
                    Memo = _._._._.bel.Memo,
                    JournalType = _._._._.bel.JournalType,
                    Source = _._._._.bel.Source,
                    Amount = _._._._.bel.LineAmount,
                    LineNumber = _._._._.bel.LineNumber,
                    Account = acctInfoDic[_._._._.bel.LineAccountId].AccountCust,
                    CardTaxSummary = _._._._.bel.CardTaxSummary,
                    Status = _._._._.bel.Status,
                    PromisedDate = _._._._.bel.PromisedDate,
                    ReferenceForCard = _._._._.bel.ReferenceForCard,
                    SalesPersonId = _._._._.bel.SalesPersonId,
                    ReferralSourceId = _._._._.bel.ReferralSourceId,
                    ShippingMethodId = _._._._.bel.ShippingMethodId,
                    CategoryId = _._._._.bel.CategoryId,
                    EnteredCode = _._._.taxTranCode,
                    DefaultAccountCode = _._._._.accountTaxCode,
                    DefaultCode = _._.defaultCode,
                    ForeignCurrencyId = _.currencyId,
                    Currency = currencyDic[_.currencyId],
                });

            // The purchases half keeps the same purchase line types and codes as
            // GetTaxCodeExceptionsPurchases. It differs in how a LineType of 6 is treated: for
            // such a line both EnteredCode and DefaultCode become the line's FreightTaxCode, and
            // the DefaultCodeType rule is skipped. DefaultAccountCode still comes from the account
            // lookup. For example, a LineType 6 line reports FreightTaxCode in both code columns,
            // while any other line follows the account-or-card choice.
            var purchases = AdapterFinRepo()
                .GetPurchasesForGstCodeExceptionsPurchases(
                    parameters.DateFrom, parameters.DateTo, parameters.CurrencyId, parameters.SortType)
                .KeepOnlyLineDetailsWithTaxAndNotFiltedOut(taxCodeDic,
                    new List<int>
                        {
                            (int) SalePurchaseType.SpendMoney, 
                            (int) SalePurchaseType.Item, 
                            (int) SalePurchaseType.Service,
                            (int) SalePurchaseType.Freight,
                            (int) SalePurchaseType.CreditCardExpenses
                        },
                    new List<int>
                        {
                            (int) SalePurchaseTypeCode.Purchase,
                            (int) SalePurchaseTypeCode.Quote,
                            (int) SalePurchaseTypeCode.Order
                        }
                     )
                .Select(a => new
                {
                    bel = a,
                    taxTranCode = a.LineType == 6
                                ? a.FreightTaxCode
                                : acctInfoDic[a.LineAccountId].TaxCode
                })
                .Select(_ => new
                {
                    _,
                    defTaxCode = _.bel.LineType == 6
                                ? _.bel.FreightTaxCode
                                : defaultCodeType == 0 || !_.bel.UseCardTaxCode ? acctInfoDic[_.bel.LineAccountId].TaxCode : _.bel.CardTaxCode
                })
                .Select(_ => new
                {
                    _,
                    currencyId = acctInfoDic[_._.bel.LineAccountId].CurrencyId
                })
                .Select(_ => new RptTaxCodeExceptionsInvoice
                {
                    EventId = _._._.bel.EventId,
                    Date = _._._.bel.Date,
                    IdNumber = _._._.bel.IdNumber,
                    Memo = _._._.bel.Memo,
                    JournalType = _._._.bel.JournalType,
                    Source = _._._.bel.Source,
                    Status = _._._.bel.Status,
                    PromisedDate = _._._.bel.PromisedDate,
                    ReferenceForCard = _._._.bel.ReferenceForCard,
                    SalesPersonId = _._._.bel.SalesPersonId,
                    ReferralSourceId = _._._.bel.ReferralSourceId,
                    ShippingMethodId = _._._.bel.ShippingMethodId,
                    CategoryId = _._._.bel.CategoryId,
                    CardTaxSummary = _._._.bel.CardTaxSummary,
                    Amount = _._._.bel.LineAmount,
                    LineNumber = _._._.bel.LineNumber,
                    Account = acctInfoDic[_._._.bel.LineAccountId].AccountCust,
                    EnteredCode = _._._.taxTranCode,
                    DefaultAccountCode = acctInfoDic[_._._.bel.LineAccountId].TaxCode,
                    DefaultCode = _._.defTaxCode,
                    ForeignCurrencyId = _.currencyId,
                    Currency = currencyDic[_.currencyId],
                });

            // Sales rows come first, then purchase rows. The sort type is applied separately by
            // each fetch, and the concatenation is not re-sorted, so the two halves keep their own
            // orderings.
            return salesTransactions.Concat(purchases).ToList();
        }

        #endregion

        #region Report: GST Code Exceptions Sales Summarised

        /// <summary>
        /// Produces sale rows for invoices only; quotes and orders are not in the allow-list here.
        /// The default code comes from the activity lookup keyed by LineActivityId instead of the
        /// item or account. The activity value is copied into both DefaultItemCode and, when the
        /// card code does not apply, DefaultCode.
        /// </summary>
        public IList<RptTaxCodeExceptionsInvoice> GetTaxCodeExceptionsSalesSummarised(GstSalesTaxParameters parameters)
        {
            var defaultCodeType = parameters.DefaultCodeType;
            var taxCodeDic = SharedForeignKeyUtility.GetTaxCodes(HelperSession);
            var acctInfoDic = GetAcctInfos();
            var itemInfoDic = GetItemInfos();
            var currencyDic = GetCurrencies();
            var activityInfoDic = GetActivityInfos();
            
            // Uses the summarised sale fetch, so the lines arriving here come from a different
            // repository query than the invoice reports above, even though the filter and
            // projection follow the same pattern.
            var transactions = AdapterFinRepo()
                .GetSaleTransactionsForTaxCodeExceptionsTaxSummarized(
                    parameters.DateFrom, parameters.DateTo, parameters.CurrencyId, parameters.SortType)
                .KeepOnlyLineDetailsWithTaxAndNotFiltedOut(taxCodeDic,
                    new List<int>
                        {
                            (int) SalePurchaseType.Item, 
                            (int) SalePurchaseType.Service, 
                            (int) SalePurchaseType.Freight
                        },
                    new List<int>
                        {
                            (int) SalePurchaseTypeCode.Invoice
                        }
                     )
                .Select(_ => new
                 {
                     bel = _,
                     taxTranCode = acctInfoDic[_.LineAccountId].TaxCode
                 })
                .Select(_ => new
                 {
                     _,
                     DefaultAccountCode = acctInfoDic[_.bel.LineAccountId].TaxCode
                 })
                .Select(_ => new
                 {
                     _,
                     DefaultItemTaxCode = activityInfoDic[_._.bel.LineActivityId]
                 })
                .Select(_ => new
                 {
                     _,
                     defaultCode = defaultCodeType == 0 || !_._._.bel.UseCardTaxCode ? _.DefaultItemTaxCode : _._._.bel.CardTaxCode
                 })
                .Select(_ => new
                 {
                     _,
                     currencyId = acctInfoDic[_._._._.bel.LineAccountId].CurrencyId
                 })
                .Select(_ => new RptTaxCodeExceptionsInvoice
                {
                    DefaultItemCode = _._._.DefaultItemTaxCode,
                    EventId = _._._._._.bel.RecordID,
                    Date = _._._._._.bel.DateOccurred,
                    IdNumber = _._._._._.bel.Description,
                    Memo = _._._._._.bel.Memo,
                    JournalType = _._._._._.bel.JournalType,
                    Source = _._._._._.bel.Source,
                    Amount = _._._._._.bel.LineAmount,
                    LineNumber = _._._._._.bel.LineNumber,
                    CardTaxSummary = _._._._._.bel.CardTaxSummary,
                    Status = _._._._._.bel.Status,
                    PromisedDate = _._._._._.bel.PromisedDate,
                    ReferenceForCard = _._._._._.bel.ReferenceForCard,
                    SalesPersonId = _._._._._.bel.SalesPersonId,
                    ReferralSourceId = _._._._._.bel.ReferralSourceId,
                    ShippingMethodId = _._._._._.bel.ShippingMethodId,
                    CategoryId = _._._._._.bel.CategoryId,
                    EnteredCode = _._._._._.taxTranCode,
                    DefaultAccountCode = _._._._.DefaultAccountCode,
                    DefaultCode = _._.defaultCode,
                    ForeignCurrencyId = _.currencyId,
                    Currency = currencyDic[_.currencyId],
                });

            // Materialises the rows. As in the other methods, EnteredCode and DefaultAccountCode
            // are both read from the line account's TaxCode.
            return transactions.ToList();
        }

        #endregion
    }
}
