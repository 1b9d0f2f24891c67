/*
 * Builds sale register summaries for quotes by joining quote rows to their card rows in a flat EF
 * context, filtered by an optional card and an optional date range. The quote summaries are then
 * merged with the sale order summaries from GetSaleOrderSummary into one list sorted by Id. Each
 * query opens its own context from the stored company file and disposes it before returning.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using PresentationSaleRegisterType = VALNEVIK.Huxley.Presentation.API.PresentationEntities.SaleRegisterType;
using SaleRegisterStatus = VALNEVIK.Huxley.Presentation.API.PresentationEntities.SaleRegisterStatus;
using SaleRegisterSummary = VALNEVIK.Huxley.PresentationDomain.PresentationEntities.SaleRegisterSummary;
using ISaleRegisterSummary = VALNEVIK.Huxley.Presentation.API.PresentationEntities.ISaleRegisterSummary;

namespace VALNEVIK.Huxley.Services.Presentation.Services;

public partial class PresentationSalesRepository
{
    private readonly int[] _transactionComponentTypes = { 2, 3 };

    #region Constructors

    /// <summary>
    /// The company file is kept for the object's lifetime and is what every context factory call
    /// below is built from.
    /// </summary>
    internal PresentationSalesRepository(ICompanyFile companyFile)
    {
        CompanyFile = companyFile;
    }

    #endregion


    #region Properties

    private ICompanyFile CompanyFile { get; set; }

    #endregion


    /// <summary>
    /// Each call returns a new context that the caller must dispose.
    /// </summary>
    private IEFPresentationContext CreateEFDataContext()
    {
        return DataContextFactory.GetEFContext(CompanyFile);
    }

    //-------------------Sale Order worker functions-----

    private IEFFlatPresentationContext CreateEFFlatDataContext()
    {
        return DataContextFactory.GetEFFlatContext(CompanyFile);
    }

    public IEnumerable<ISaleRegisterSummary> GetSaleQuoteSummary(int? cardId, DateTime? fromDate, DateTime? toDate)
    {
        // The closing ToList runs the query while the context is still open; returning the
        // deferred query instead would execute it after disposal.
        using (var context = CreateEFFlatDataContext())
        {
            var sales = context.GetTable<PFSaleQuote>();
            var saleCards = context.GetTable<PFCard>();

            // An inner join, so a quote whose CardId matches no card is left out. A null bound or
            // card means no filter, and both date bounds are inclusive: fromDate 1 March with
            // toDate null keeps every quote dated 1 March or later.
            return sales.Join(saleCards, sale => sale.CardId, card => card.RecordID, (sale, card) => new { sale, card })
                .Where(h => (h.sale.DateOccurred >= fromDate || fromDate == null) &&
                            (h.sale.DateOccurred <= toDate || toDate == null) &&
                            (h.sale.CardId == cardId || cardId == null))
                .Select(h => new SaleRegisterSummary(Math.Round(h.sale.CachedAmount + h.sale.CachedTaxAmount, 2),
                    Math.Round(h.sale.CachedAmountForeign + h.sale.CachedTaxAmountForeign, 2))
                {
                    Id = h.sale.RecordID,
                    Uid = h.sale.UID,
                    DateOccurred = h.sale.DateOccurred,
                    EventId = h.sale.Description,
                    ForeignCurrencyId = h.sale.ForeignCurrencyId,
                    ForeignCurrencyCode = h.sale.ForeignCurrencyCode,
                    CustomerPurchaseOrderIdentifier = h.sale.ReferenceForCard,
                    CustomerName = h.card.IsIndividual
                        ? h.card.Name + " " + h.card.Name2
                        : h.card.CompanyName,
                    BalanceDue = 0.0M,
                    AppliedAmount = 0.0M,
                    DateClosed = null,
                    PromisedDate = h.sale.PromisedDate,
                    CardId = h.sale.CardId,
                    Memo = h.sale.Memo,
                    SaleType = PresentationSaleRegisterType.Quote,
                    Status = SaleRegisterStatus.Open,
                }).OrderBy(x => x.Id).ToList(); // Order so we can merge with orders;
        }
    }


    public IEnumerable<ISaleRegisterSummary> GetSaleOrderAndQuoteSummary(int? cardId, DateTime? fromDate,
        DateTime? toDate)
    {
        var sales = GetSaleOrderSummary(cardId, fromDate, toDate);
        var saleQuotes = GetSaleQuoteSummary(cardId, fromDate, toDate);

        // Union drops entries that compare equal, and the result is sorted again by Id so quotes
        // and orders interleave.
        return sales.Union(saleQuotes).OrderBy(x => x.Id).ToList();
    }
}
