using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// The preferences of a company file that the reports and forms read.
    /// </summary>
    public class CompanyPreferences : ICompanyPreferences, IIntCompanyPreferences
    {
        public bool UseDailyAging { get; set; }

        public int DaysInFirstAgePeriod { get; set; }

        public int DaysInSecondAgePeriod { get; set; }

        public int DaysInThirdAgePeriod { get; set; }

        public int IdentifyAgeByMonthNumber { get; set; }

        public bool UseAlphaAccountIdentifier { get; set; }

        public bool DisplayPayee { get; set; }
    }
}
