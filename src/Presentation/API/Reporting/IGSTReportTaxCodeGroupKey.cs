using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting
{
    /// <summary>
    /// A tax code and rate that the GST report groups its amounts by.
    /// </summary>
    public interface IGSTReportTaxCodeGroupKey : IEquatable<IGSTReportTaxCodeGroupKey>
    {
        int TaxCode { get; }

        double TaxRate { get; }
    }
}
