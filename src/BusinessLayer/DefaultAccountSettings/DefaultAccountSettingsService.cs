/*
 * Turns the company file's CompanyDefaultAccount rows into settings, ordered by AccountIndex, with
 * each index cast to DefaultAccountSettingType. The single-purpose lookup reads the whole list
 * again and picks the first match. Unlike the other services, this class carries no
 * RegisterProfiledType attribute and keeps the company file in its own field.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.BusinessLayer.DefaultAccountSettings
{
    /// <summary>
    /// Reads the default accounts of a company file from its CompanyDefaultAccount rows, one row
    /// a purpose (AccountIndex).
    /// </summary>
    public class DefaultAccountSettingsService : IIntDefaultAccountSettingsService
    {
        /// <summary>
        /// This is the only state the class holds; each call opens its own context from it.
        /// </summary>
        private readonly ICompanyFile _companyFile;

        public DefaultAccountSettingsService(ICompanyFile companyFile)
        {
            _companyFile = companyFile;
        }

        public IEnumerable<IDefaultAccountSetting> GetDefaultAccounts()
        {
            using (var context = DataContextFactory.GetEFContext(_companyFile))
            {
                IQueryable<PCompanyDefaultAccount> rows = context.GetTable<PCompanyDefaultAccount>();
                // The first ToList runs the query while the context is open, and the mapping to
                // settings happens in memory afterwards. The second ToList returns a finished
                // list, so nothing is left to run against the disposed context.
                return rows.OrderBy(row => row.AccountIndex)
                    .Select(row => new { row.AccountIndex, row.AccountRecordId })
                    .ToList()
                    .Select(row => (IDefaultAccountSetting)new DefaultAccountSetting((DefaultAccountSettingType)row.AccountIndex, row.AccountRecordId))
                    .ToList();
            }
        }

        /// <summary>A purpose without a row gives a setting with no account.</summary>
        public IDefaultAccountSetting GetDefaultAccount(DefaultAccountSettingType settingType)
        {
            // Each call reads the whole table anew. If two rows have the same AccountIndex, the
            // first one the ordered query returns is used.
            return GetDefaultAccounts().FirstOrDefault(setting => setting.SettingType == settingType)
                   ?? new DefaultAccountSetting(settingType, null);
        }
    }
}
