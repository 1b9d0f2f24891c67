using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// A transaction line of the GST detail report: its values and tax under one tax code and rate.
    /// </summary>
    public interface IRptGSTDetail : IRptGSTSummary
    {
        int EventId { get; }

        DateTime Date { get; }

        string IDNumber { get; }

        string GSTName { get; }

        string Memo { get; }

        string InvPONo { get; }

        string SourceJournalType { get; }

        bool IsSale { get; }

        bool IsCollected { get; }

        bool Is13Period { get; }

        decimal? TaxCollectedCalculated { get; }

        decimal? TaxPaidCalculated { get; }

        int? CardId { get; }

        string CardName { get; }

        string GstId { get; }

        string ABN { get; }

        int? CategoryId { get; }

        int? ForeignCurrencyId { get; }

        IRptCurrency Currency { get; }
    }
}
