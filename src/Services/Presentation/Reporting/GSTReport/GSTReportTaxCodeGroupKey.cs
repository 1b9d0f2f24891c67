/*
 * Pairs a tax code with a tax rate, both set once through the constructor and private afterwards,
 * and treats two keys as equal only when both values match.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.GSTReport
{
    [Serializable]
    internal class GSTReportTaxCodeGroupKey : IGSTReportTaxCodeGroupKey
    {
        public GSTReportTaxCodeGroupKey(int taxCode, double taxRate)
        {
            TaxCode = taxCode;
            TaxRate = taxRate;
        }

        public int TaxCode { get; private set; }

        public double TaxRate { get; private set; }

        public bool Equals(IGSTReportTaxCodeGroupKey other)
        {
            // double.Epsilon is the smallest positive double, so this test passes only when the
            // two rates are identical.
            return TaxCode == other.TaxCode && Math.Abs(TaxRate - other.TaxRate) < double.Epsilon;
        }
    }
}
