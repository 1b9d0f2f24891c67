/*
 * Works out tax at a flat rate that applies only to the part of an amount whose size exceeds a
 * threshold. Negative amounts are treated as mirror images of positive ones. GetTaxExclusiveAmount
 * reverses what CalculateTax does.
 */
using System;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public class SimpleTaxCalculator
    {
        private readonly decimal _threshold;
        private readonly decimal _rate;

        public SimpleTaxCalculator(
            decimal rate,
            decimal threshold)
        {
            _threshold = threshold;

            _rate = rate;
        }

        public decimal CalculateTax(
            decimal taxExclusiveAmount)
        {
            var taxAmount = 0.0m;

            // For amounts at or below the threshold in size, taxAmount stays zero. Otherwise the
            // threshold is moved toward zero: with threshold 100 and rate 0.1, 300 gives 20 and
            // -300 gives -20.
            if (taxExclusiveAmount.Abs() > _threshold)
            {
                if (taxExclusiveAmount < 0.0m)
                {
                    taxAmount = taxExclusiveAmount + _threshold;
                }
                else
                {
                    taxAmount = taxExclusiveAmount - _threshold;
                }
            }

            taxAmount *= _rate;

            return taxAmount;
        }

        public decimal GetTaxExclusiveAmount(
            decimal taxInclusiveAmount)
        {
            if (taxInclusiveAmount.Abs() <= _threshold)
            {
                return taxInclusiveAmount;
            }

            // The tax-inclusive amount is ex + (ex - t) * r, so ex = (inc + t * r) / (1 + r). With
            // t = 100 and r = 0.1, an inclusive 320 gives back 300, and -320 gives back -300.
            if (taxInclusiveAmount < 0.0m)
            {
                return (taxInclusiveAmount - (_threshold * _rate) ) / (Decimal.One + _rate);
            }

            return (taxInclusiveAmount + (_threshold * _rate) ) / (Decimal.One + _rate);
        }
    }
}
