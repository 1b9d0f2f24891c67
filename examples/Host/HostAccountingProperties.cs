using System;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace Host
{
    /// <summary>
    /// The financial year settings of a company file, read from its AccountingProperties record.
    /// Without that record the year is the calendar year of today.
    /// </summary>
    public class HostAccountingProperties : IAccountingProperties
    {
        public HostAccountingProperties(ICompanyFile companyFile)
        {
            using (var context = DataContextFactory.GetEFFlatContext(companyFile))
            {
                var properties = context.GetTable<PFAccountingProperties>().OrderBy(p => p.RecordID).FirstOrDefault();
                CurrentFiscalYear = properties?.CurrentFiscalYear ?? DateTime.Today.Year;
                LastFiscalMonth = properties?.LastFiscalMonth ?? 12;
                ConvertDate = properties?.ConvertDate ?? StartOfFinancialYear;
            }
        }

        public int CurrentFiscalYear { get; }

        public int LastFiscalMonth { get; }

        /// <summary>The date the company file was converted; the start of the financial year without a record.</summary>
        public DateTime ConvertDate { get; }

        /// <summary>The first day of the month after the last fiscal month, in the year before the one the year ends in (unless it ends in December).</summary>
        public DateTime StartOfFinancialYear =>
            new DateTime(LastFiscalMonth == 12 ? CurrentFiscalYear : CurrentFiscalYear - 1, LastFiscalMonth % 12 + 1, 1);
    }
}
