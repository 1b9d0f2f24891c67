using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        /// <summary>
        /// Every activity in identifier order. Flags are written as letters (Y or N); the income
        /// account identifier is written without hyphens where identifiers are numeric, after the
        /// query has been read (the preference lookup needs the connection).
        /// </summary>
        public IEnumerable<IActivityDetail> GetActivities()
        {
            using (var dataContext = CreateEFDataContext())
            {
                IQueryable<PActivity> activities = dataContext.GetTable<PActivity>();
                var details = activities
                    .OrderBy(a => a.Identifier)
                    .Select(a => new ActivityDetail
                    {
                        ActivityId = a.Identifier,
                        ActivityName = a.Name,
                        Description = a.Description,
                        UseDescriptionOnSales = a.UseDescriptionOnSales ? "Y" : "N",
                        IsChargeable = a.Chargeable ? "Y" : "N",
                        IsInactive = a.IsVisible ? "N" : "Y",
                        UnitOfMeasure = a.UnitDescription,
                        UnitType = a.UnitType,
                        RateToUse = a.RateToUse,
                        Rate = a.Rate,
                        IncomeAccountId = a.Account.Identifier,
                        TaxCode = a.TaxCode.Code
                    })
                    .ToList();
                details.ForEach(a => a.IncomeAccountId = GetFormattedAccountIdentifier(CompanyFile, a.IncomeAccountId, true));
                return details.Cast<IActivityDetail>().ToList();
            }
        }
    }
}
