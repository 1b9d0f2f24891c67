/*
 * Builds a lookup of export detail rows for every item in the flat presentation data, keyed by
 * item record ID, turning boolean flags into text markers and resolving account identifiers
 * against the company file.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
	using System.Collections.Generic;
	using System.Linq;
	using System.Linq.Expressions;

	using VALNEVIK.Huxley.API.Core;
	using VALNEVIK.Huxley.DataAccessLayer;
	using VALNEVIK.Huxley.Presentation.API;
	using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
	using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;

	/// <summary>
	/// The PresentationExportRepository class.
	/// </summary>
	public partial class PresentationExportRepository : BasePresentationRepository
	{
		/// <summary>
		/// Runs one projection over the item table and materializes it, so a repeated RecordID
		/// would make ToDictionary throw.
		/// </summary>
		public Dictionary<int, VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export.ItemDetail> GetItemDetailsDictionary(VALNEVIK.Huxley.Presentation.API.IEFFlatPresentationContext dataCtxt)
		{
			// The description flag becomes "X" or null and inactive becomes "Y" or "N";
			// inventoried, purchased and sold stay null, and cost of sales falls back to the
			// expense account when no cost of sales account ID is set.
			return dataCtxt.GetTable<VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFItem>().Select(i => new
			{
				RecordID = i.RecordID,
				Detail = new VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export.ItemDetail { ItemNumber = i.ItemNumber, ItemName = i.ItemName, ItemDescription = i.ItemDescription, UseItemDescriptionOnSalesPurchases = i.UseItemDescriptionOnSalesPurchases ? "X" : null, IsInventoried = null, IsPurchased = null, IsSold = null, IsInactive = i.IsInactive ? "Y" : "N", CostOfSalesAccountId = i.CostOfSalesAccountId != null ? GetAccountIdentifierMemoryLeakAvoidanceProxy(this.CompanyFile, i.CostOfSalesAccount, true) : GetAccountIdentifierMemoryLeakAvoidanceProxy(this.CompanyFile, i.ExpenseAccount, true), IncomeAccountId = GetAccountIdentifierMemoryLeakAvoidanceProxy(this.CompanyFile, i.IncomeAccount, true), AssetAccountId = GetAccountIdentifierMemoryLeakAvoidanceProxy(this.CompanyFile, i.Account, true) }
			}).ToDictionary(i => i.RecordID, i => i.Detail);
		}
	}
}
