/*
 * Exports inventory adjustments from the flat EF presentation context, optionally limited to a
 * date range. Both entry points open a context for the call and pull adjustments through a new
 * PresentationExportRepository. They then build the list and rewrite each AccountId through
 * GetFormattedAccountIdentifier with hyphens stripped, so callers receive only the formatted
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.Domain;
using VALNEVIK.Huxley.API.Services.Core;
using RegisterProfiledTypeAttribute = VALNEVIK.Huxley.BusinessLayer.Framework.Core.RegisterProfiledTypeAttribute;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.API.Core;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
	/// <summary>
	/// Defines a service class used to export information regarding inventory adjustments
	/// </summary>
    [RegisterProfiledType(typeof(IInventoryAdjustmentPresentationExportService), ProductCode.None, ComplianceRegion.None)]
    [EndpointContract(typeof(IInventoryAdjustmentPresentationExportService))]
    public class InventoryAdjustmentPresentationExportService : PresentationExportService<IInventoryAdjustmentDetail>, IInventoryAdjustmentPresentationExportService
    {
		/// <summary>
		/// Initializes a new instance of the InventoryAdjustmentPresentationExportService class
		/// </summary>
		/// <param name="companyFile">The company file</param>
		public InventoryAdjustmentPresentationExportService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

		/// <summary>
		/// Returns the flat context that GetInventoryAdjustments is given; callers dispose of it
		/// with a using block.
		/// </summary>
		private IEFFlatPresentationContext CreateEFFlatDataContext()
		{
			return DataContextFactory.GetEFFlatContext(this.CompanyFile);
		}

		/// <summary>
		/// Gets all inventory adjustments.
		/// </summary>
		/// <returns>IEnumerable{IInventoryAdjustmentDetail}.</returns>
		public override IEnumerable<IInventoryAdjustmentDetail> GetAllItems()
        {
			using (var context = CreateEFFlatDataContext())
			{
				var repository = new PresentationExportRepository(CompanyFile);
				var adjustments = repository.GetInventoryAdjustments(context).ToList();

				// ForEach needs the built list, and the formatting call then runs per item in
				// memory, replacing each raw AccountId in place with the formatted one with
				// hyphens removed.
				adjustments.ForEach(i => i.AccountId = repository.GetFormattedAccountIdentifier(CompanyFile, i.AccountId, stripHyphen: true));
				return adjustments;
			}
        }

		/// <summary>
		/// Gets the inventory adjustments.
		/// </summary>
		/// <param name="criterias">The criterias.</param>
        public override IEnumerable<IInventoryAdjustmentDetail> GetItems(object[] criterias)
		{
			using (var context = CreateEFFlatDataContext())
			{
				DateTime fromDate, toDate;
				var repository = new PresentationExportRepository(CompanyFile);

				var adjustments = repository.GetInventoryAdjustments(context);

				// Positions 0 and 1 are the from and to dates. A missing, null or unparseable
				// value just skips that bound, and parsing uses DateTime.TryParse with the current
				// culture.
				if (criterias.Count() > 0 && criterias[0] != null && DateTime.TryParse(criterias[0].ToString(), out fromDate))
				{
					adjustments = adjustments.Where(j => j.DateOccurred >= fromDate);
				}

				if (criterias.Count() > 1 && criterias[1] != null && DateTime.TryParse(criterias[1].ToString(), out toDate))
				{
					// Both bounds are inclusive and compare the full DateTime, so a to value with
					// no time part excludes adjustments later than midnight on that day.
					adjustments = adjustments.Where(j => j.DateOccurred <= toDate);
				}

				// The date filters are applied before the list is built, so only matching rows are
				// formatted below.
				var adjustmentsList = adjustments.ToList();

				adjustmentsList.ForEach(i => i.AccountId = repository.GetFormattedAccountIdentifier(CompanyFile, i.AccountId, stripHyphen: true));

				return adjustmentsList;
			}
		}
    }
}
