/*
 * Reads the first CompanyPreferences row of the company file's flat database and returns its
 * aging, account identifier and payee settings as a new CompanyPreferences object.
 */
using System.Linq;
using VALNEVIK.Huxley.API;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Reads the preferences of a company file from its CompanyPreferences record.
    /// </summary>
    [RegisterProfiledType(typeof(ICompanyPreferencesService))]
    public class CompanyPreferencesService : PresentationServiceBase, ICompanyPreferencesService
    {
        public CompanyPreferencesService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

        /// <summary>The preferences; a company file without its preferences record is not usable.</summary>
        public ICompanyPreferences GetPreferences()
        {
            // A new context is opened for each call and disposed on return, so the values are
            // copied out before the block ends.
            using (var context = DataContextFactory.GetEFFlatContext(CompanyFile))
            {
                // Ordering by RecordID picks the same row every time if several exist. With no
                // row, a HuxleyDataException with Db_RequiredRecordNotFound is thrown instead of
                // returning null.
                var preferences = context.GetTable<PFCompanyPreferences>().OrderBy(p => p.RecordID).FirstOrDefault()
                    ?? throw new HuxleyDataException(ExceptionCodes.Db_RequiredRecordNotFound, "The company file has no preferences record.");
                // Only these seven settings are carried over; no other column of the row goes into
                // the result.
                return new CompanyPreferences
                {
                    UseDailyAging = preferences.UseDailyAging,
                    DaysInFirstAgePeriod = preferences.DaysInFirstAgePeriod,
                    DaysInSecondAgePeriod = preferences.DaysInSecondAgePeriod,
                    DaysInThirdAgePeriod = preferences.DaysInThirdAgePeriod,
                    IdentifyAgeByMonthNumber = preferences.IdentifyAgeByMonthNumber,
                    UseAlphaAccountIdentifier = preferences.UseAlphaAccountIdentifier,
                    DisplayPayee = preferences.DisplayPayee
                };
            }
        }
    }
}
