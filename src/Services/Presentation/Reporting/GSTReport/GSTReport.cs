/*
 * Turns tax transaction components linked to business event lines into GST report totals, keyed by
 * tax code and tax rate. Two query helpers join event lines to their tax transactions and
 * components and tag each row as purchase or sale. ProcessTaxTransactionComponentProjections nets
 * and rounds those rows, then adds the results to eight registers: sale value, purchase value, tax
 * collected and tax paid, each with a user-adjusted twin. The public getters read the registers
 * back by tax code, so they only reflect rows processed before the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

// ReSharper disable PossibleInvalidOperationException

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.GSTReport
{
  [Serializable]
  public partial class GSTReport : Report, IGSTReport
  {
    /// <summary>
    /// Set once from the constructor argument.
    /// </summary>
    private readonly bool _isAccrual;
    /// <summary>
    /// Each register maps a tax code and rate key to amounts. Every "UserAdjusted" register holds
    /// only the part of its partner's total that comes from components whose stored tax differs
    /// from their rounded calculated tax.
    /// </summary>
    private readonly TransactionsRegister<IGSTReportTaxCodeGroupKey> _purchaseValue;
    private readonly TransactionsRegister<IGSTReportTaxCodeGroupKey> _purchaseValueUserAdjusted;
    private readonly TransactionsRegister<IGSTReportTaxCodeGroupKey> _saleValue;
    private readonly TransactionsRegister<IGSTReportTaxCodeGroupKey> _saleValueUserAdjusted;
    private readonly TransactionsRegister<IGSTReportTaxCodeGroupKey> _taxCollected;
    private readonly TransactionsRegister<IGSTReportTaxCodeGroupKey> _taxCollectedUserAdjusted;
    private readonly TransactionsRegister<IGSTReportTaxCodeGroupKey> _taxPaid;
    private readonly TransactionsRegister<IGSTReportTaxCodeGroupKey> _taxPaidUserAdjusted;

    internal TransactionsRegister<IGSTReportTaxCodeGroupKey> PurchaseValue => this._purchaseValue;

    /// <summary>
    /// The property name is spelled this way; callers refer to it as written.
    /// </summary>
    internal TransactionsRegister<IGSTReportTaxCodeGroupKey> PurchaseValueUserAdjuested => this._purchaseValueUserAdjusted;

    internal TransactionsRegister<IGSTReportTaxCodeGroupKey> SaleValue => this._saleValue;

    internal TransactionsRegister<IGSTReportTaxCodeGroupKey> SaleValueUserAdjusted => this._saleValueUserAdjusted;

    internal TransactionsRegister<IGSTReportTaxCodeGroupKey> TaxCollected => this._taxCollected;

    internal TransactionsRegister<IGSTReportTaxCodeGroupKey> TaxCollectedUserAdjusted => this._taxCollectedUserAdjusted;

    internal TransactionsRegister<IGSTReportTaxCodeGroupKey> TaxPaid => this._taxPaid;

    internal TransactionsRegister<IGSTReportTaxCodeGroupKey> TaxPaidUserAdjusted => this._taxPaidUserAdjusted;

    private readonly int[] _generalAccountingEventLineTypes = new[]
      {
        2, 37, 38
      };

    private readonly int[] _cashReceiptEventLineTypes = new[]
      {
        3, 5, 6, 23, 48, 49, 50, 51, 52, 53, 54, 55, 56, 65, 68, 78, 35, 36
      };

    private readonly int[] _cashPaymentEventLineTypes = new[]
      {
        4, 7, 8, 24, 57, 63, 64, 77, 28, 33, 34
      };

    /// <summary>
    /// All eight registers start empty. The date range and include13Period go to the base Report.
    /// </summary>
    public GSTReport(
      DateTime fromDate,
      DateTime toDate,
      bool include13Period,
      bool isAccrual) : base(fromDate, toDate, include13Period)
    {
      this._saleValue = new TransactionsRegister<IGSTReportTaxCodeGroupKey>();
      this._saleValueUserAdjusted = new TransactionsRegister<IGSTReportTaxCodeGroupKey>();
      this._purchaseValue = new TransactionsRegister<IGSTReportTaxCodeGroupKey>();
      this._purchaseValueUserAdjusted = new TransactionsRegister<IGSTReportTaxCodeGroupKey>();
      this._taxCollected = new TransactionsRegister<IGSTReportTaxCodeGroupKey>();
      this._taxCollectedUserAdjusted = new TransactionsRegister<IGSTReportTaxCodeGroupKey>();
      this._taxPaid = new TransactionsRegister<IGSTReportTaxCodeGroupKey>();
      this._taxPaidUserAdjusted = new TransactionsRegister<IGSTReportTaxCodeGroupKey>();
      this._isAccrual = isAccrual;
    }

    #region Sale Transaction Values/Tax

    /// <summary>
    /// Sums the sale value over every rate recorded for the code. It returns 0 when the code has no
    /// entries.
    /// </summary>
    public decimal GetSaleValue(int taxCodeId)
    {
      return GetTotalValueByTaxCodeId(this._saleValue, taxCodeId);
    }

    /// <summary>
    /// Returns one sum per tax rate for the code, as built by GetValuesGroupedByTaxRate.
    /// </summary>
    public IDictionary<double, decimal> GetSaleValueGroupedByTaxRate(int taxCodeId)
      => GetValuesGroupedByTaxRate(this._saleValue, taxCodeId);

    /// <summary>
    /// Null returns the full total, true returns only the user-adjusted part, and false returns the
    /// rest. For example, a total of 1000 with 150 adjusted gives 150 for true and 850 for false.
    /// </summary>
    public decimal GetSaleValue(int taxCodeId, bool? userAdjustedTax)
    {
      if (!userAdjustedTax.HasValue)
        return this.GetSaleValue(taxCodeId);

      var userAdjustedValue = GetTotalValueByTaxCodeId(this._saleValueUserAdjusted, taxCodeId);
      if (userAdjustedTax.Value)
        return userAdjustedValue;

      return this.GetSaleValue(taxCodeId) - userAdjustedValue;
    }

    /// <summary>
    /// Each register entry is tested on its own. So +50 at one rate and -50 at another makes this
    /// true even though GetSaleValue returns 0.
    /// </summary>
    public bool HasSaleValue(int taxCodeId)
    {
      return HasNonZeroAmountsByTaxCodeId(this._saleValue, taxCodeId);
    }

    #endregion

    #region Purchase Transaction Values/Tax

    public decimal GetPurchaseValue(int taxCodeId)
    {
      return GetTotalValueByTaxCodeId(this._purchaseValue, taxCodeId);
    }

    public IDictionary<double, decimal> GetPurchaseValueGroupedByTaxRate(int taxCodeId)
      => GetValuesGroupedByTaxRate(this._purchaseValue, taxCodeId);

    /// <summary>
    /// This overload splits purchase value the same way as the sale overload: null gives the total,
    /// true the adjusted part, false the remainder.
    /// </summary>
    public decimal GetPurchaseValue(int taxCodeId, bool? userAdjustedTax)
    {
      if (!userAdjustedTax.HasValue)
        return this.GetPurchaseValue(taxCodeId);

      var userAdjustedValue = GetTotalValueByTaxCodeId(this._purchaseValueUserAdjusted, taxCodeId);
      if (userAdjustedTax.Value)
        return userAdjustedValue;

      return this.GetPurchaseValue(taxCodeId) - userAdjustedValue;
    }

    public bool HasPurchaseValue(int taxCodeId)
    {
      return HasNonZeroAmountsByTaxCodeId(this._purchaseValue, taxCodeId);
    }

    #endregion

    #region Tax Collected

    public decimal GetTaxCollected(int taxCodeId)
    {
      return GetTotalValueByTaxCodeId(this._taxCollected, taxCodeId);
    }

    public IDictionary<double, decimal> GetTaxCollectedGroupedByTaxRate(int taxCodeId)
      => GetValuesGroupedByTaxRate(this._taxCollected, taxCodeId);

    /// <summary>
    /// Splits tax collected into total, adjusted part or remainder, with the same null/true/false
    /// rule.
    /// </summary>
    public decimal GetTaxCollected(int taxCodeId, bool? userAdjustedTax)
    {
      if (!userAdjustedTax.HasValue)
        return this.GetTaxCollected(taxCodeId);

      var userAdjustedValue = GetTotalValueByTaxCodeId(this._taxCollectedUserAdjusted, taxCodeId);
      if (userAdjustedTax.Value)
        return userAdjustedValue;

      return this.GetTaxCollected(taxCodeId) - userAdjustedValue;
    }

    public bool HasTaxCollected(int taxCodeId)
    {
      return HasNonZeroAmountsByTaxCodeId(this._taxCollected, taxCodeId);
    }

    #endregion

    #region Tax Paid

    public decimal GetTaxPaid(int taxCodeId)
    {
      return GetTotalValueByTaxCodeId(this._taxPaid, taxCodeId);
    }

    public IDictionary<double, decimal> GetTaxPaidGroupedByTaxRate(int taxCodeId)
      => GetValuesGroupedByTaxRate(this._taxPaid, taxCodeId);

    /// <summary>
    /// Splits tax paid into total, adjusted part or remainder, with the same null/true/false rule.
    /// </summary>
    public decimal GetTaxPaid(int taxCodeId, bool? userAdjustedTax)
    {
      if (!userAdjustedTax.HasValue)
        return this.GetTaxPaid(taxCodeId);

      var userAdjustedValue = GetTotalValueByTaxCodeId(this._taxPaidUserAdjusted, taxCodeId);
      if (userAdjustedTax.Value)
        return userAdjustedValue;

      return this.GetTaxPaid(taxCodeId) - userAdjustedValue;
    }

    public bool HasTaxPaid(int taxCodeId)
    {
      return HasNonZeroAmountsByTaxCodeId(this._taxPaid, taxCodeId);
    }

    #endregion

    /// <summary>
    /// Input row for the query helpers. A line whose TaxTransactionId is null matches nothing in
    /// their inner joins and yields no rows.
    /// </summary>
    internal class BusinessEventLineProjection
    {
      public int BusinessEventId { get; set; }
      public int SaleOrderId { get; set; }
      public int PurchaseOrderId { get; set; }
      public decimal Amount { get; set; }
      public decimal Ratio { get; set; }
      public int? TaxTransactionId { get; set; }
    }

    internal class FinancialLineSummary
    {
      public PTaxTransaction TaxTransaction { get; set; }
      public decimal Amount { get; set; }
      public decimal Ratio { get; set; }
    }

    /// <summary>
    /// One row per tax transaction component, joined with its line. FlipSign and IsPurchase decide
    /// the sign of its amounts and which totals it feeds.
    /// </summary>
    internal class TaxTransactionProjection
    {
      public int BusinessEventId { get; set; }
      public int SaleOrderId { get; set; }
      public int PurchaseOrderId { get; set; }
      public int TaxTransactionID { get; set; }
      public bool FlipSign { get; set; }
      public decimal LineAmount { get; set; }
      public decimal LineRatio { get; set; }
      public decimal Amount { get; set; }
      public int Type { get; set; }
      public int TaxCodeId { get; set; }
      public decimal CalculatedTaxAmount { get; set; }
      public double Rate { get; set; }
      public bool IsPurchase { get; set; }
    }

    /// <summary>
    /// Inner joins line to tax transaction to components, giving one row per component. A line
    /// whose transaction has two components produces two rows, and both carry the full LineAmount
    /// and LineRatio. Both order ids are -1, so grouping later depends on BusinessEventId, code and
    /// rate. ToList runs the query against dc before returning.
    /// </summary>
    private static IEnumerable<TaxTransactionProjection> GetProjectionQueryForTaxTransactionsOnPurchaseFinancialLines(
      IEFFlatPresentationContext dc, IQueryable<BusinessEventLineProjection> rgpfl, bool flipSign)
    {
      return (from line in rgpfl
              join tt in dc.GetTable<PFTaxTransaction>() on line.TaxTransactionId equals tt.RecordID

              join ttc in dc.GetTable<PFTaxTransactionComponent>() on tt.RecordID equals ttc.TaxTransactionId

              select new TaxTransactionProjection
                       {
                         BusinessEventId = line.BusinessEventId,
                         PurchaseOrderId = -1,
                         SaleOrderId = -1,
                         TaxTransactionID = ttc.RecordID,
                         FlipSign = flipSign,
                         LineAmount = line.Amount,
                         LineRatio = line.Ratio,
                         Amount = ttc.Amount,
                         Type = ttc.Type,
                         TaxCodeId = ttc.TaxCodeId,
                         CalculatedTaxAmount = ttc.CalculatedTaxAmount,
                         Rate = ttc.Rate,
                         IsPurchase = true
                       }
   ).ToList();
    }

    /// <summary>
    /// Matches the purchase helper except that IsPurchase is false, which sends these rows into the
    /// sale and tax-collected totals.
    /// </summary>
    private static IEnumerable<TaxTransactionProjection> GetProjectionQueryForTaxTransactionsOnSaleFinancialLines(
   IEFFlatPresentationContext dc, IQueryable<BusinessEventLineProjection> rgsfl, bool flipSign)
    {
      return (from line in rgsfl
              join tt in dc.GetTable<PFTaxTransaction>() on line.TaxTransactionId equals tt.RecordID

              join ttc in dc.GetTable<PFTaxTransactionComponent>() on tt.RecordID equals ttc.TaxTransactionId

              select new TaxTransactionProjection
                       {
                         BusinessEventId = line.BusinessEventId,
                         PurchaseOrderId = -1,
                         SaleOrderId = -1,
                         TaxTransactionID = ttc.RecordID,
                         FlipSign = flipSign,
                         LineAmount = line.Amount,
                         LineRatio = line.Ratio,
                         Amount = ttc.Amount,
                         Type = ttc.Type,
                         TaxCodeId = ttc.TaxCodeId,
                         CalculatedTaxAmount = ttc.CalculatedTaxAmount,
                         Rate = ttc.Rate,
                         IsPurchase = false
                       }
   ).ToList();
    }


    /// <summary>
    /// Each row's value is (LineAmount + signed Amount) × LineRatio, and its tax is signed Amount ×
    /// LineRatio. Type W negates Amount, and FlipSign negates the whole row. The 0/1 factors on
    /// IsPurchase send the row to purchase or sale sums only. The adjusted sums keep just the rows
    /// where Amount differs from CalculatedTaxAmount rounded to 2 places. For example, a sale row
    /// with LineAmount 100, Amount 12, ratio 0.5 and calculated tax 10 adds 56 to sale value and 6
    /// to tax. The same figures go into the adjusted sums.
    /// </summary>
    private void ProcessTaxTransactionComponentProjections(IEnumerable<TaxTransactionProjection> rgttc)
    {
      // A null input leaves every register unchanged.
      if (null == rgttc)
        return;

      // Grouped first by BusinessEventId + PurchaseOrderId + SaleOrderId + TaxCodeId + TaxRate

      var total = rgttc
        .GroupBy(
                 ttc => new { ttc.BusinessEventId, ttc.PurchaseOrderId, ttc.SaleOrderId, ttc.TaxCodeId, ttc.Rate })
        .Select(g =>

                new
                  {
                    g.Key.BusinessEventId,
                    g.Key.PurchaseOrderId,
                    g.Key.SaleOrderId,
                    g.Key.TaxCodeId,
                    g.Key.Rate,
                    PurchaseValueTotal = g.Sum(a => (a.FlipSign ? -1 : 1) * ((a.LineAmount + (a.Amount * (a.Type == (int)TaxType.W ? -1 : 1)))) * a.LineRatio * (a.IsPurchase ? 1: 0)),
                    SaleValueTotal = g.Sum(a => (a.FlipSign ? -1 : 1) * ((a.LineAmount + (a.Amount * (a.Type == (int)TaxType.W ? -1 : 1)))) * a.LineRatio * (a.IsPurchase ? 0 : 1)),
                    PurchaseTaxTotal = g.Sum(a => (a.FlipSign ? -1 : 1) * ((a.Amount * (a.Type == (int)TaxType.W ? -1 : 1))) * a.LineRatio * (a.IsPurchase ? 1 : 0)),
                    SaleTaxTotal = g.Sum(a => (a.FlipSign ? -1 : 1) * ((a.Amount * (a.Type == (int)TaxType.W ? -1 : 1))) * a.LineRatio * (a.IsPurchase ? 0 : 1)),
                    PurchaseAdjustedValueTotal = g.Sum(a => (a.FlipSign ? -1 : 1) * ((a.LineAmount + (a.Amount * (a.Type == (int)TaxType.W ? -1 : 1)))) * a.LineRatio * (a.IsPurchase ? 1 : 0) * ((a.Amount == decimal.Round(a.CalculatedTaxAmount, 2)) ? 0 : 1)),
                    SaleAdjustedValueTotal = g.Sum(a => (a.FlipSign ? -1 : 1) * ((a.LineAmount + (a.Amount * (a.Type == (int)TaxType.W ? -1 : 1)))) * a.LineRatio * (a.IsPurchase ? 0 : 1) * ((a.Amount == decimal.Round(a.CalculatedTaxAmount, 2)) ? 0 : 1)),
                    PurchaseTaxAdjustedTotal = g.Sum(a => (a.FlipSign ? -1 : 1) * ((a.Amount * (a.Type == (int)TaxType.W ? -1 : 1)) * a.LineRatio * (a.IsPurchase ? 1 : 0)  * ((a.Amount == decimal.Round(a.CalculatedTaxAmount, 2)) ? 0 : 1))),
                    SaleTaxAdjustedTotal = g.Sum(a => (a.FlipSign ? -1 : 1) * ((a.Amount * (a.Type == (int)TaxType.W ? -1 : 1)) * a.LineRatio * (a.IsPurchase ? 0 : 1) * ((a.Amount == decimal.Round(a.CalculatedTaxAmount, 2)) ? 0 : 1)))
                  })

        // Now Grouped by TaxCodeId + TaxRate

        .GroupBy(eventsum => new { eventsum.TaxCodeId, eventsum.Rate }).Select(g => new
          {
           g.Key.Rate,
            g.Key.TaxCodeId,
           PurchaseValueTotal = g.Sum(a => decimal.Round(a.PurchaseValueTotal, 2)),
           SaleValueTotal = g.Sum(a => decimal.Round(a.SaleValueTotal, 2)),
            PurchaseTaxTotal = g.Sum(a => decimal.Round(a.PurchaseTaxTotal, 2)),
           SaleTaxTotal = g.Sum(a => decimal.Round(a.SaleTaxTotal, 2)),
           PurchaseAdjustedValueTotal = g.Sum(a => decimal.Round(a.PurchaseAdjustedValueTotal, 2)),
           SaleAdjustedValueTotal = g.Sum(a => decimal.Round(a.SaleAdjustedValueTotal, 2)),
           PurchaseTaxAdjustedTotal = g.Sum(a => decimal.Round(a.PurchaseTaxAdjustedTotal, 2)),
            SaleTaxAdjustedTotal = g.Sum(a => decimal.Round(a.SaleTaxAdjustedTotal, 2))
          });

      // The query is deferred, so both groupings run here. Each event's subtotal is rounded to 2
      // places before the per-code and per-rate sum. decimal.Round uses banker's rounding. Two
      // events of 0.005 each therefore round to 0.00 apiece and total 0, not 0.01.
      foreach (var eventsum in total)
      {
        // The getters filter on Key.TaxCode and group on Key.TaxRate of the key built here.
        var taxCodeGroupKey = new GSTReportTaxCodeGroupKey(eventsum.TaxCodeId, eventsum.Rate);

        // Purchase-side tax goes to _taxPaid and sale-side tax to _taxCollected. Zero totals are
        // added too; the Has* checks skip them because they test for non-zero values.
        this._purchaseValue.Add(taxCodeGroupKey, eventsum.PurchaseValueTotal);
        this._taxPaid.Add(taxCodeGroupKey, eventsum.PurchaseTaxTotal);
        this._saleValue.Add(taxCodeGroupKey, eventsum.SaleValueTotal);
        this._taxCollected.Add(taxCodeGroupKey, eventsum.SaleTaxTotal);

        // The adjusted sums come from the same rows as the totals above, so each adjusted figure
        // is part of its total. The false branch of the getters relies on that to subtract it.
        this._purchaseValueUserAdjusted.Add(taxCodeGroupKey, eventsum.PurchaseAdjustedValueTotal);
        this._taxPaidUserAdjusted.Add(taxCodeGroupKey, eventsum.PurchaseTaxAdjustedTotal);
        this._saleValueUserAdjusted.Add(taxCodeGroupKey, eventsum.SaleAdjustedValueTotal);
        this._taxCollectedUserAdjusted.Add(taxCodeGroupKey, eventsum.SaleTaxAdjustedTotal);
      }
    }

    /// <summary>
    /// Filters to the code, groups by rate and sums each group. For example, entries (5, 0.15, 30),
    /// (5, 0.15, 20) and (5, 0, 4) give {0.15: 50, 0: 4}. Rates are doubles, so rates that are not
    /// bit-for-bit equal land under separate keys. A code with no entries gives an empty
    /// dictionary.
    /// </summary>
    private static IDictionary<double, decimal> GetValuesGroupedByTaxRate(TransactionsRegister<IGSTReportTaxCodeGroupKey> register, int taxCodeId)
    {
      return register.GetAllItems()
        .Where(t => t.Key.TaxCode == taxCodeId)
        .Select(t => new { t.Key.TaxRate, t.Value })
        .GroupBy(t => t.TaxRate, t => t.Value)
        .ToDictionary(t => t.Key, t => t.Sum());
    }

    /// <summary>
    /// Enumerable.Sum over no matching entries yields 0, so unknown codes read as zero.
    /// </summary>
    private static decimal GetTotalValueByTaxCodeId(TransactionsRegister<IGSTReportTaxCodeGroupKey> register, int taxCodeId)
    {
      return register.GetAllItems().Where(t => t.Key.TaxCode == taxCodeId).Select(t => t.Value).Sum();
    }

    /// <summary>
    /// Returns true as soon as any single entry for the code is non-zero, without netting entries
    /// against each other.
    /// </summary>
    private static bool HasNonZeroAmountsByTaxCodeId(TransactionsRegister<IGSTReportTaxCodeGroupKey> register, int taxCodeId)
    {
      return register.GetAllItems().Any(t => t.Key.TaxCode == taxCodeId && t.Value != 0);
    }
  }
}
