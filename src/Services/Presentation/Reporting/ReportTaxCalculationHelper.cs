using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// Tax calculation helper for reporting.
    /// </summary>
    public class ReportTaxCalculationHelper
    {
        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Constructor for tax calculation helper
        /// </summary>
        /// <param name="companyFile"></param>
        public ReportTaxCalculationHelper(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }


        private IEFPresentationContext CreateDataContext()
        {
            // Each lookup opens its own context on the company file and disposes it afterwards.
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        /// <summary>
        /// Calculates the inclusive value from an exclusive value.
        /// For codes which are consolidated (Only GN) it uses unrounded 
        /// value to calculate inclusive value.
        /// For normal tax codes uses the effective tax rate of calculated to calculate the value. 
        /// </summary>
        /// <param name="amount">The amount. (Exclusive amount)</param>
        /// <param name="taxCodeId">The tax code id.</param>
        /// <returns></returns>
        public decimal CalculateInclusiveValueFromExclusive(decimal amount, int taxCodeId)
        {
            var amountToConvert = amount; // default to exclusive amount
            // Thresholds are scaled for a single unit.
            const double quantity = 1.00; // usually is 1 since calculation is per tax code
            double thresholdRate; // a.k.a Primary Tax code rate
            decimal thresholdAmount;
            decimal rateValue = 0.0M;
            var hasThresholdAmount = false;
            PTaxCode thresholdPrimePTaxCode;

            var taxDetail = GetTaxCodeDetail(taxCodeId);
            if (taxDetail == null)
                return amount;

            // Turns the signed rate into a multiplier, e.g. 10 gives 1.10 and a withholding rate
            // of 20 gives 0.80. The rounded copy is used only for the zero test; the calculations
            // below use the unrounded value.
            var effectiveRate = 1d + (GetEffectiveRateForCode(taxDetail) / 100d);
            var rate = Math.Round(effectiveRate, 2, MidpointRounding.AwayFromZero);

            // A multiplier that rounds to zero means signed rates summing to about -100, and zero
            // is returned instead of a scaled amount.
            if (0.0 == rate)
                return 0.0M;

            var isConsolidatedTaxCode = TaxCodeType.Consolidated == (TaxCodeType)taxDetail.TaxCodeType;

            if (isConsolidatedTaxCode)
            {
                // Consolidated tax codes calculations are done in two separate parts and added together at the end
                // Part 1 - for a TaxCodeType.FeeExpense (Threshold/Prime)
                // Part 2 - for the non-split rates - which includes all other TaxCodeTypes except TaxCodeType.GST
                // At the end both parts added together form tax and the final prime rate should be calculated  
                var taxCodes = GetConsolidatedTaxCode(taxDetail.RecordID);

                // calculate the prime portion of tax if present
                if (ConsolidatedContainsThreshold(taxCodes))
                {
                    var gstTaxRate = GetGSTRate();
                    // Only the first FeeExpense element is treated as the prime code. Any others
                    // are counted neither in the threshold part nor in the non-threshold rate.
                    thresholdPrimePTaxCode = ConsolidatedThresholdCode(taxCodes);
                    thresholdRate = GetEffectiveRateForCode(thresholdPrimePTaxCode); // effective for prime is prime's rate

                    thresholdAmount = GetTaxThreshold(thresholdPrimePTaxCode);
                    // The stored threshold is divided by 1 plus the signed rate of the "GST" code,
                    // e.g. 330 at 10% becomes 300. With no such code the rate is zero and the
                    // threshold stays as stored.
                    thresholdAmount /= (decimal)((1.0 + (gstTaxRate / 100.00)) * quantity);

                    // Example : if the threshold amount is $300.
                    // 
                    // CALCULATIONS TO ADD TAX RATE: 
                    // CASE I : if amount is $100 then 
                    //      amount is $100 which is less than threshold $300,
                    //      SO apply entire tax rate to the amount
                    // 
                    // CASE II : if amount is $500 then 
                    //      then tax applies only to $200 (since threshold amount is $300)
                    //      - apply tax-rate  to ($500 - $300 ) = $200
                    //      - and add threshold tax (charged at head office only once)
                    //      on an amount equal to threshold amount (which is $300) 
                    //
                    // CASE III : if amount is $-500 then 
                    //      apply calculation as it is and negate the result for the threshold amount

                    rateValue = amountToConvert;

                    // The sign is kept so the threshold moves the amount toward zero: it is added
                    // to negative amounts and subtracted from positive ones.
                    var isAmountNegative = rateValue < 0; // Is input amount negative

                    // absolute input amount is greater than the threshold amount applicable
                    if (Math.Abs(rateValue) > thresholdAmount)
                        // so apply the difference 
                    {
                        hasThresholdAmount = true;

                        // Except for negative amounts
                        if (isAmountNegative) // CASE III
                        {
                            rateValue = rateValue + thresholdAmount;
                        }
                        else // CASE II
                        {
                            rateValue = rateValue - thresholdAmount;
                        }
                        // Above the threshold the inclusive value is the amount plus prime tax on
                        // the part over the threshold. For example, 500 with a threshold of 300 at
                        // 10% gives 500 + 200 * 0.10 = 520, and -500 gives -520.
                        rateValue = rateValue*(decimal) (thresholdRate/100.0);
                        rateValue = rateValue + amount;
                    }
                    else // CASE I
                    {
                        // At or below the threshold no prime tax is charged, and the amount is
                        // left to the secondary term.
                        rateValue = 0.00M;
                    }
                }

                // If consolidated code have prime code then there will be a remainder of the input amount which needs to be taxed as the Secondary tax code
                // If consolidated code does not have prime code the actually the Ts & Cs will apply

                // Calculate for non threshold component of consolidated tax code
                decimal secondaryValue;

                if (hasThresholdAmount)
                {
                    // If the input amount is eligible for prime code(threshold) then there wil be a remainder of the input amount which needs to be taxed as the Secondary tax code
                    // I.e. Number of units the threshold is applicable to = input amount - prime threshold
                    // I.e. Number of units the secondary tax code is applicable to = input amount - (input amount - prime threshold) = prime threshold

                    secondaryValue = (decimal)ConsolidatedNonThresholdRate(taxCodes) / 100M;
                    // The amount was already added into rateValue above, so only the secondary tax
                    // is added here. 500 at 5% adds 25, giving 545 overall.
                    secondaryValue = amount * secondaryValue;
                }
                else
                {
                    // If the input amount is not eligible for prime (threshold) then the units that secondary rate shoud be applied to in a consolidated tax is equal to the input amount
                    secondaryValue = 1.0M + (decimal) (ConsolidatedNonThresholdRate(taxCodes) / 100.00);
                    // Without a prime portion rateValue is zero, so this term must carry the
                    // amount itself. Either way the amount is counted exactly once.
                    secondaryValue = amount * secondaryValue;
                }

                amountToConvert = rateValue + secondaryValue;
            }
            else if (TaxCodeType.FeeExpense == (TaxCodeType)taxDetail.TaxCodeType)
            {
                var gstTaxRate = GetGSTRate();

                var isAmountNegative = amountToConvert < 0; // Is input amount negative

                thresholdAmount = GetTaxThreshold(taxDetail);
                thresholdAmount /= (decimal)((1.0 + (gstTaxRate / 100.00)) * quantity);

                // At or below the threshold the amount is returned unchanged, with no tax added.
                if (Math.Abs(amount) > thresholdAmount)
                {
                    // Signed threshold, so -500 with threshold 300 at 10% gives -520, mirroring
                    // 500.
                    thresholdAmount = isAmountNegative ? (-thresholdAmount) : thresholdAmount;

                    amountToConvert = (amount - thresholdAmount) * (decimal) (taxDetail.Rate / 100.0);
                    amountToConvert = amountToConvert + amount;
                }
            }
            else
            {
                amountToConvert = amount * (decimal)effectiveRate;
            }

            return amountToConvert;
        }


        private PTaxCode GetTaxCodeDetail(int taxCodeId)
        {
            PTaxCode taxDetail;
            using (var dataContext = CreateDataContext())
            {
                var taxCode = from tax in dataContext.GetTable<PTaxCode>()
                    where (tax.RecordID == taxCodeId)
                    select tax;
                // FirstOrDefault runs the query before the context is disposed. It returns null
                // when no code has this id, and the public methods then return the amount
                // unchanged.
                taxDetail = taxCode.FirstOrDefault();
            }


            return taxDetail;
        }

        private double GetGSTRate()
        {
            double result;

            using (var dataContext = CreateDataContext())
            {
                const string gstTaxCode = "GST";
                var taxCode = from tax in dataContext.GetTable<PTaxCode>()
                    where (tax.Code == gstTaxCode)
                    select new { tax };
                var gstTax = taxCode.FirstOrDefault();

                if (gstTax == null || gstTax.tax == null)
                    return 0.0;

                result = GetTaxRateWithSign(gstTax.tax);
            }

            return result;
        }

        private IEnumerable<PTaxCode> GetConsolidatedTaxCode(int taxCodeId)
        {
            var taxCodes = new List<PTaxCode>();

            using (var dataContext = CreateDataContext())
            {
                var consolidatedTaxCode = from consolidatedTax in dataContext.GetTable<PConsolidatedTaxCode>().Where(consolidatedTax => consolidatedTax.TaxCodeOwnerRecordId == taxCodeId)
                                          join taxCode in dataContext.GetTable<PTaxCode>()
                                          on consolidatedTax.TaxCodeElementRecordId equals taxCode.RecordID
                                          select new { taxCode };

                // The list is filled while the context is open, because callers enumerate it
                // several times after disposal. The inner join drops element links with no
                // matching tax code.
                foreach (var rateLinks in consolidatedTaxCode)
                {
                    taxCodes.Add(rateLinks.taxCode);
                }
            }

            return taxCodes;
        }

        private double ConsolidatedNonThresholdRate(IEnumerable<PTaxCode> taxCodes)
        {
            double consolidatedRate = 0.00;

            foreach (var code in taxCodes)
            {
                // FeeExpense and GST elements are excluded, and an empty list gives zero.
                if ((TaxCodeType)code.TaxCodeType != TaxCodeType.FeeExpense &&
                    (TaxCodeType)code.TaxCodeType != TaxCodeType.GST)
                {
                    consolidatedRate += GetTaxRateWithSign(code);
                }
            }

            return consolidatedRate;
        }

        private decimal GetTaxThreshold(PTaxCode taxCode)
        {
            return (taxCode != null) ? taxCode.Threshold : 0.0M;
        }

        private bool ConsolidatedContainsThreshold(IEnumerable<PTaxCode> taxCodes)
        {
            foreach (var taxCode in taxCodes)
            {
                if ((TaxCodeType)taxCode.TaxCodeType == TaxCodeType.FeeExpense)
                    return true;
            }

            return false;
        }

        private PTaxCode ConsolidatedThresholdCode(IEnumerable<PTaxCode> taxCodes)
        {
            foreach (var taxCode in taxCodes)
            {
                if ((TaxCodeType)taxCode.TaxCodeType == TaxCodeType.FeeExpense)
                    return taxCode;
            }

            // Null when there is no FeeExpense element, so callers test
            // ConsolidatedContainsThreshold first.
            return null;
        }

        private double GetEffectiveRateForCode(PTaxCode taxDetail)
        {
            double effectiveRate = 0.0;

            if (taxDetail != null)
            {
                if (taxDetail.TaxCodeType == (int)TaxCodeType.Consolidated)
                {
                    double primeRate = 0.0;
                    double secondaryRate = 0.0;

                    var taxCodes = GetConsolidatedTaxCode(taxDetail.RecordID);

                    foreach (var taxCode in taxCodes)
                    {
                        if ((TaxCodeType)taxCode.TaxCodeType != TaxCodeType.GST)
                        {
                            if ((TaxCodeType)taxCode.TaxCodeType == TaxCodeType.MajorRevenue)
                                secondaryRate += GetTaxRateWithSign(taxCode);

                            if ((TaxCodeType)taxCode.TaxCodeType == TaxCodeType.InputTaxedPurchases)
                                primeRate += GetTaxRateWithSign(taxCode);

                            effectiveRate += GetTaxRateWithSign(taxCode);
                        }
                    }

                    // Adds the compound term of the MajorRevenue and InputTaxedPurchases rates,
                    // e.g. 10 and 5 give 10 + 5 + 10 * 5 / 100 = 15.5. GST-type elements are left
                    // out.
                    effectiveRate += ((secondaryRate * primeRate) / 100);
                }
                else if ((TaxCodeType)taxDetail.TaxCodeType != TaxCodeType.GST)
                {
                    // GST-type codes and a null code fall through with an effective rate of zero,
                    // so amounts pass through unchanged.
                    return GetTaxRateWithSign(taxDetail);
                }
            }

            return effectiveRate;
        }




        /// <summary>
        /// Calculates the exclusive value from an inclusive value.
        /// For codes which are consolidated (Only GN) it uses unrounded 
        /// value to calculate exclusive value.
        /// For normal tax codes uses the effective tax rate of calculated to calculate the value.
        /// </summary>
        /// <param name="amount">The amount. (Inclusive amount)</param>
        /// <param name="taxCodeId">The tax code id.</param>
        /// <param name="quantity"></param>
        /// <returns></returns>
        public decimal CalculateExclusiveValueFromInclusive(decimal amount, int taxCodeId, double quantity)
        {
            var exclusiveValue = 0.0M;
            const double ExclusiveQuantity = 1.0;

            var taxDetail = GetTaxCodeDetail(taxCodeId);
            if (taxDetail == null)
                return amount;

            var effectiveRate = 1d + (GetEffectiveRateForCode(taxDetail) / 100d);
            var rate = Math.Round(effectiveRate, 2, MidpointRounding.AwayFromZero);


            // Keeps the divisions by effectiveRate below from dividing by a multiplier that rounds
            // to zero.
            if (0.0 == rate)
                return exclusiveValue;

            var isConsolidatedTaxCode = TaxCodeType.Consolidated == (TaxCodeType)taxDetail.TaxCodeType;

            if(isConsolidatedTaxCode)
            {
                var taxCodes = GetConsolidatedTaxCode(taxDetail.RecordID);

                // Consolidated codes have a split tax rate and we should only use the primary
                // tax rate, which is teh Prime Threshold codes
                    if (ConsolidatedContainsThreshold(taxCodes))
                    {
                        var gstTaxRate = GetGSTRate();

                        var isAmountNegative = amount < 0; // Is input amount negative
                        var primeTaxCode = ConsolidatedThresholdCode(taxCodes);

                        var thresholdAmount = GetTaxThreshold(primeTaxCode);
                        // ExclusiveQuantity is 1, so the threshold is per unit whatever quantity
                        // is passed.
                        thresholdAmount /= (decimal) ( ( 1.0 + (gstTaxRate / 100.00) )*ExclusiveQuantity );

                        // Input amount is exclusive because (at the point of deciding Pr/ST divide) Pr is calculated using an exclusive amount.
                        var nonSplitAmount = amount / (decimal)quantity / (decimal)(1.0 + (ConsolidatedNonThresholdRate(taxCodes)) / 100.0);

                        // If the input amount is greater than the Threshold of the Prime then divide input amount to
                        // Primary amounts x Primary rate and Secondary amounts x Secondary rate
                        if (Math.Abs(nonSplitAmount) > thresholdAmount)
                        {
                            // The signed threshold makes negative amounts mirror positive ones,
                            // e.g. -545 gives -500.
                            thresholdAmount = isAmountNegative ? (-thresholdAmount) : thresholdAmount ;

                            var primeRate = primeTaxCode.Rate /100.0;

                            // Inverts the inclusive formula per unit. Since inclusive = E + (E -
                            // T) * p + E * s, E = (inclusive + T * p) / (1 + s + p). For example,
                            // 545 with T 300, p 0.10 and s 0.05 gives 575 / 1.15 = 500.
                            exclusiveValue = (((amount / (decimal)quantity) + (thresholdAmount * (decimal)primeRate)) * (decimal)quantity);
                            exclusiveValue = exclusiveValue / (decimal)(1 + ((ConsolidatedNonThresholdRate(taxCodes) / 100.0) + primeRate));
                        }
                        else
                        {
                            // If the input amount doesnt have prime code eligible units then the units that the input amount should be taxed as per the non-prime rates
                            // This is equal to Input Amount/(1+ Secondary Rate/100)
                            exclusiveValue = amount / (decimal)(1.0 + (ConsolidatedNonThresholdRate(taxCodes) / 100.00));
                        }
                    }
                    else
                    {
                        // Without a threshold element the non-threshold rate divides the amount,
                        // matching the inclusive calculation.
                        exclusiveValue = amount / (decimal)(1.0 + (ConsolidatedNonThresholdRate(taxCodes) / 100.00));
                    }
            }
            else if (TaxCodeType.FeeExpense == (TaxCodeType)taxDetail.TaxCodeType)
            {
                var gstTaxRate = GetGSTRate();

                var isAmountNegative = amount < 0; // Is input amount negative
                var thresholdAmount = GetTaxThreshold(taxDetail);
                thresholdAmount /= (decimal)((1.0 + (gstTaxRate / 100.00)) * ExclusiveQuantity);

                if (Math.Abs(amount / (decimal)quantity) > thresholdAmount)
                {

                    thresholdAmount = isAmountNegative ? (-thresholdAmount) : thresholdAmount;
                    var rateValue = taxDetail.Rate / 100.0;

                    // Same inversion for a single threshold code: E = (inclusive + T * r) / (1 +
                    // r). For example, 520 with threshold 300 at 10% gives 550 / 1.1 = 500.
                    exclusiveValue = ((amount / (decimal)quantity) + (thresholdAmount * (decimal)rateValue)) * (decimal)quantity;

                    exclusiveValue /= (decimal)rateValue + 1;
                }
                else
                {
                    // At or below the threshold no tax applies, so the inclusive amount is already
                    // exclusive.
                    exclusiveValue = amount;
                }
            }
            else
            {
                exclusiveValue = amount / (decimal)effectiveRate;
            }

            return exclusiveValue;
        }

        /// <summary>
        /// Checks the specified codeType is a type of withholding
        /// </summary>
        /// <param name="codeType">Type of the code.</param>
        /// <returns></returns>
        public bool IsWithholding(TaxCodeType codeType)
        {
            return codeType == TaxCodeType.DownPayment || codeType == TaxCodeType.WhtPayment;
        }

        /// <summary>
        /// Gets TaxRateWithSign.
        /// Sign depends upon whether it is a withholding type code.
        /// </summary>

        /// <param name="taxDetail"></param>
        /// <returns></returns>
        public double GetTaxRateWithSign(PTaxCode taxDetail) 
        {
            // DownPayment and WhtPayment rates count as negative, e.g. 20 becomes -20.
            var rate = IsWithholding((TaxCodeType)taxDetail.TaxCodeType) ? -taxDetail.Rate : taxDetail.Rate;

            return rate;
        }
    }
}
