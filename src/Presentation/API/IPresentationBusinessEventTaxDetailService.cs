using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the taxed lines of the business events of a company file.
    /// </summary>
    public interface IPresentationBusinessEventTaxDetailService
    {
        /// <summary>The taxed lines of the sales, purchases, payments and receipts dated in the range (both days included) that carry the tax code.</summary>
        IEnumerable<IRptBusinessEventTaxDetails> GetBusinessEventTaxDetails(DateTime from, DateTime to, int taxCodeId);
    }
}
