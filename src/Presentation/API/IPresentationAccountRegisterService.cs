using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the monthly totals of the account register of a company file.
    /// </summary>
    public interface IPresentationAccountRegisterService : IService
    {
        decimal GetTotalValueBetweenConversionDateAndDate(int accountId, int yearTo, int monthTo);

        decimal GetTotalValueBetweenDateRange(int accountId, int yearFrom, int monthFrom, int yearTo, int monthTo);

        IList<IAccountRegisterMonthlySummary> GetMonthlySummaryForOneYear(IEnumerable<int> accountIds, int startYear, int startMonth);
    }
}
