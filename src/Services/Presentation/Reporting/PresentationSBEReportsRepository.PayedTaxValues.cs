/*
 * Computes the share of tax attributed to a payment on one transaction line, rounding to two
 * decimals in the proportional cases, and builds an unsaved raw-material account record. Both tax
 * methods return null without a transaction id and zero when their denominator total is zero. The
 * first method can instead return the expensed amount or a flat rate on the line when the paid
 * amount equals the line amount. The second method uses cached totals plus post-event tax as its
 * denominator. All methods are static and share no state.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    using VALNEVIK.Huxley.Presentation.Flat;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
    using System;

    public partial class PresentationSBEReportsRepository
    {
        private static decimal? GetPayedTaxValue(decimal totalAmount, decimal taxAmount, decimal? paidAmount, decimal? lineAmount, short? taxCodeType, decimal? totalCalculatedTax, decimal? totalPayedExpensedRate, decimal? totalPayedExpensedAmount, int? transactionId, decimal totalTaxRate)
        {
            decimal? result;
            if (!transactionId.HasValue)
            {
                return null;
            }
            // Guards the division below, so a zero total yields zero instead of throwing.
            if ((totalAmount + taxAmount) == decimal.Zero)
            {
                return new decimal?(decimal.Zero);
            }
            decimal? paid = paidAmount;
            decimal? line = lineAmount;
            // Also true when both are null, since the HasValue flags must match too.
            if ((paid.GetValueOrDefault() == line.GetValueOrDefault()) && (paid.HasValue == line.HasValue))
            {
                // Returned as is, without the two-decimal rounding applied below.
                if (totalPayedExpensedAmount.GetValueOrDefault() != decimal.Zero)
                {
                    return new decimal?(totalPayedExpensedAmount.Value);
                }
                int? taxCodeTypeValue = (taxCodeType == null) ? null : new int?(taxCodeType.GetValueOrDefault());
                int expectedTaxCodeType = 1;
                // Example: a line of 200 at a rate of 25 gives 50.
                if ((taxCodeTypeValue.GetValueOrDefault() == expectedTaxCodeType) && taxCodeTypeValue.HasValue)
                {
                    return (lineAmount * totalTaxRate) / 100M;
                }
            }
            result = (((totalPayedExpensedRate * (lineAmount + totalCalculatedTax)) / (totalAmount + taxAmount)) * paidAmount) / (100M + totalTaxRate);
            return (result == null) ? null : new decimal?(Math.Round(result.Value, 2, MidpointRounding.AwayFromZero));
        }

        private static decimal? GetPayedTaxValue2(decimal? cachedTaxAmount, decimal? cachedAmount, decimal? paidAmount, decimal? lineAmount, decimal? postEventTax, decimal? calculatedTaxAmount, decimal? totalPayedExpensedRate, int? transactionId, decimal totalTaxRate)
        {
            if (!transactionId.HasValue)
            {
                return null;
            }
            // Throws if cachedAmount or cachedTaxAmount is null; missing post-event tax counts as
            // zero.
            decimal cachedTotal = cachedAmount.Value + cachedTaxAmount.Value + postEventTax.GetValueOrDefault(decimal.Zero);
            decimal? result = (cachedTotal == decimal.Zero) ? new decimal?(decimal.Zero) : (((totalPayedExpensedRate * (lineAmount + calculatedTaxAmount)) / cachedTotal) * paidAmount) / (100M + totalTaxRate);
            return result == null ? null : new decimal?(Math.Round(result.Value, 2, MidpointRounding.AwayFromZero));
        }

        #region Private Methods

        private static PFAccount CreateRawMaterialAccount(int parentId, string maxIdentifier)
        {
            PFAccount account1 = new PFAccount();
            account1.RecordID = -99999;
            // Appends "9", so "1234" becomes "12349"; a null maxIdentifier gives "9".
            account1.Identifier = maxIdentifier + "9";
            account1.AcctType = 5;
            account1.SubAcctType = 13;
            account1.ChartLevel = 2;
            account1.IsHeader = false;
            account1.IsVisible = true;
            account1.ParentPtr = new int?(parentId);
            account1.ReportSubtotal = false;
            return account1;
        }

        #endregion Private Methods
    }
}
