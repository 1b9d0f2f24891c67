/*
 * Opens a new EF flat context on every call and projects only each record's index and account id.
 * It builds the settings after the query has run. GetDefaultAccount filters that full list in
 * memory, so each single lookup reads the whole table.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace Host
{
    /// <summary>
    /// The default accounts of a company file, read from its CompanyDefaultAccount records on
    /// each call.
    /// </summary>
    public class HostDefaultAccountSettingsService : IIntDefaultAccountSettingsService
    {
        private readonly ICompanyFile _companyFile;

        public HostDefaultAccountSettingsService(ICompanyFile companyFile)
        {
            _companyFile = companyFile;
        }

        public IEnumerable<IDefaultAccountSetting> GetDefaultAccounts()
        {
            using (var context = DataContextFactory.GetEFFlatContext(_companyFile))
            {
                // The first ToList runs the query while the context is still open. The second
                // materialises the settings, so the returned list no longer depends on the
                // disposed context. AccountIndex is cast straight to DefaultAccountSettingType, so
                // an index of 2 becomes the enum member whose value is 2.
                return context.GetTable<PFCompanyDefaultAccount>()
                    .OrderBy(a => a.AccountIndex)
                    .Select(a => new { a.AccountIndex, a.AccountRecordId })
                    .ToList()
                    .Select(a => (IDefaultAccountSetting)new HostDefaultAccountSetting((DefaultAccountSettingType)a.AccountIndex, a.AccountRecordId))
                    .ToList();
            }
        }

        /// <summary>A purpose without a record gives a setting with no account.</summary>
        public IDefaultAccountSetting GetDefaultAccount(DefaultAccountSettingType settingType)
        {
            // Callers can use the result without a null check; only its AccountId may be null.
            return GetDefaultAccounts().FirstOrDefault(setting => setting.SettingType == settingType)
                   ?? new HostDefaultAccountSetting(settingType, null);
        }
    }
}
