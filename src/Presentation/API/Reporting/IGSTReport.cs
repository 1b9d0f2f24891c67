using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.Reporting
{
    /// <summary>
    /// The sale and purchase values and the tax collected and paid of each tax code over a date
    /// range, on an accrual or a cash basis.
    /// </summary>
    public interface IGSTReport
    {
        decimal GetSaleValue(int taxCodeId);

        IDictionary<double, decimal> GetSaleValueGroupedByTaxRate(int taxCodeId);

        /// <summary>Null for all lines; true for the lines whose tax the user changed, false for the others.</summary>
        decimal GetSaleValue(int taxCodeId, bool? userAdjustedTax);

        bool HasSaleValue(int taxCodeId);

        decimal GetPurchaseValue(int taxCodeId);

        IDictionary<double, decimal> GetPurchaseValueGroupedByTaxRate(int taxCodeId);

        decimal GetPurchaseValue(int taxCodeId, bool? userAdjustedTax);

        bool HasPurchaseValue(int taxCodeId);

        decimal GetTaxCollected(int taxCodeId);

        IDictionary<double, decimal> GetTaxCollectedGroupedByTaxRate(int taxCodeId);

        decimal GetTaxCollected(int taxCodeId, bool? userAdjustedTax);

        bool HasTaxCollected(int taxCodeId);

        decimal GetTaxPaid(int taxCodeId);

        IDictionary<double, decimal> GetTaxPaidGroupedByTaxRate(int taxCodeId);

        decimal GetTaxPaid(int taxCodeId, bool? userAdjustedTax);

        bool HasTaxPaid(int taxCodeId);
    }
}
