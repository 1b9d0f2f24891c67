/*
 * Maps inventory items and jobs into reporting objects (RptItemSummary, RptJob) and items into
 * PItemWrapper, from both the entity-graph types (PItem, PJob) and the flat types (PFItem, PFJob).
 * Every method is static and keeps no state, and some shorter overloads just forward to a fuller
 * one with default arguments. Null input is handled differently per method: some return an empty
 * object and others return null, so callers must know which overload they use. For items, quantity
 * on hand comes from the first inventoried record, and custom list and field values at indexes 0
 * to 2 fill slots 1 to 3.
 */
using System.Linq;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs;
using PFJob = VALNEVIK.Huxley.Presentation.Flat.Entities.EF.PFJob;
using RptJob = VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs.RptJob;
using RptItemSummary = VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory.RptItemSummary;
namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
	/// <summary>
	/// Contains methods to construct PresentationDomain report entities
	/// </summary>
	public class PresentationDomainReportEntityFactory
	{
		/// <summary>
		/// Creates the RPT item summary.
		/// </summary>
		/// <param name="item">The item.</param>
		public static RptItemSummary CreateRptItemSummary(PItem item)
		{
			// Defaults: list and field values are filled, and quantity on hand is read from the
			// item's first inventoried record.
			return CreateRptItemSummary(item, true, null);
		}

		/// <summary>
		/// Creates the RPT item summary.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="updateListValues">if set to <c>true</c> [update list values].</param>
		/// <param name="qtyOnHand">The qty on hand.</param>
		public static RptItemSummary CreateRptItemSummary(PItem item, bool updateListValues, double? qtyOnHand)
		{
			RptItemSummary rptItemSummary = new RptItemSummary();
			// A null item yields an empty summary rather than null, unlike the flat overload.
			if (item == null)
			{
                return rptItemSummary;
			}
			rptItemSummary.Id = item.RecordID;
			rptItemSummary.ItemNumber = item.ItemNumber;
			rptItemSummary.Name = item.ItemName;
			rptItemSummary.IsActive = !item.IsInactive;
			rptItemSummary.Description = item.ItemDescription;
			rptItemSummary.IncomeAccountId = item.IncomeAccountId;
			rptItemSummary.AssetAccountId = item.AssetAccountId;
			rptItemSummary.CostOfSalesAccountId = item.CostOfSalesAccountId;
			rptItemSummary.ExpenseAccountId = item.ExpenseAccountId;
			// An explicit qtyOnHand wins over the item's own data. For example, passing 5 gives 5
			// even if the first inventoried record holds 12. When none is passed and the item has
			// no inventoried record, QuantityOnHand stays null.
			if (!qtyOnHand.HasValue)
			{
				rptItemSummary.QuantityOnHand = item.InventoriedItem.Any() ? item.InventoriedItem.First().QuantityOnHandForPurchases : (double?)null;
			}
			else
			{
				rptItemSummary.QuantityOnHand = qtyOnHand;
			}
			// When false, the six custom list and field properties keep their default values.
			if (updateListValues)
			{
				// ListIndex is zero-based: 0 fills CustomList1, 1 fills CustomList2 and 2 fills
				// CustomList3. If several values share an index, the first in collection order is
				// used, and a missing index leaves the property unset.
				if (item.InventoryCustomListValue.Any(a => a.CustomListValue.CustomList.ListIndex == 0))
				{
					rptItemSummary.CustomList1 = item.InventoryCustomListValue.Where(a => a.CustomListValue.CustomList.ListIndex == 0).First().CustomListValue.Value;
				}
				if (item.InventoryCustomListValue.Any(a => a.CustomListValue.CustomList.ListIndex == 1))
				{
					rptItemSummary.CustomList2 = item.InventoryCustomListValue.Where(a => a.CustomListValue.CustomList.ListIndex == 1).First().CustomListValue.Value;
				}
				if (item.InventoryCustomListValue.Any(a => a.CustomListValue.CustomList.ListIndex == 2))
				{
					rptItemSummary.CustomList3 = item.InventoryCustomListValue.Where(a => a.CustomListValue.CustomList.ListIndex == 2).First().CustomListValue.Value;
				}
				// FieldIndex follows the same zero-based mapping: 0 fills CustomField1 through 2
				// fills CustomField3.
				if (item.ItemCustomFieldValue.Any(a => a.FieldIndex == 0))
				{
					rptItemSummary.CustomField1 = item.ItemCustomFieldValue.Where(a => a.FieldIndex == 0).First().Value;
				}
				if (item.ItemCustomFieldValue.Any(a => a.FieldIndex == 1))
				{
					rptItemSummary.CustomField2 = item.ItemCustomFieldValue.Where(a => a.FieldIndex == 1).First().Value;
				}
				if (item.ItemCustomFieldValue.Any(a => a.FieldIndex == 2))
				{
					rptItemSummary.CustomField3 = item.ItemCustomFieldValue.Where(a => a.FieldIndex == 2).First().Value;
				}
			}
			return rptItemSummary;
		}

		/// <summary>
		/// Create item Summary for reporting from flat entity 
		/// </summary>
		public static RptItemSummary CreateRptItemSummary(PFItem item)
		{
		    // Unlike the PItem overload, a null flat item returns null.
		    if (item == null)
		    {
		        return null;
		    }
			// Produces the same result as the PItem overload called with updateListValues true and
			// no qtyOnHand. FirstOrDefault with the null-conditional operator leaves a property
			// null when no matching entry exists.
			return new RptItemSummary
			{
				Id = item.RecordID,
				ItemNumber = item.ItemNumber,
				Name = item.ItemName,
				IsActive = !item.IsInactive,
				Description = item.ItemDescription,
				IncomeAccountId = item.IncomeAccountId,
				AssetAccountId = item.AssetAccountId,
				CostOfSalesAccountId = item.CostOfSalesAccountId,
				ExpenseAccountId = item.ExpenseAccountId,
				QuantityOnHand = item.InventoriedItem.FirstOrDefault()?.QuantityOnHandForPurchases,
				CustomList1 = item.InventoryCustomListValue.FirstOrDefault(a => a.CustomListValue.CustomList.ListIndex == 0)?.CustomListValue.Value,
				CustomList2 = item.InventoryCustomListValue.FirstOrDefault(a => a.CustomListValue.CustomList.ListIndex == 1)?.CustomListValue.Value,
				CustomList3 = item.InventoryCustomListValue.FirstOrDefault(a => a.CustomListValue.CustomList.ListIndex == 2)?.CustomListValue.Value,
				CustomField1 = item.ItemCustomFieldValue.FirstOrDefault(a => a.FieldIndex == 0)?.Value,
				CustomField2 = item.ItemCustomFieldValue.FirstOrDefault(a => a.FieldIndex == 1)?.Value,
				CustomField3 = item.ItemCustomFieldValue.FirstOrDefault(a => a.FieldIndex == 2)?.Value,
			};
		}

		/// <summary>
		/// Creates the RPT job.
		/// </summary>
		/// <param name="job">The job.</param>
		public static RptJob CreateRptJobOrNull(PJob job)
		{ 
			// Wraps CreateRptJob so that a null job gives null instead of an empty RptJob.
			if(job == null)
			{
				return null; 
			}
			return CreateRptJob(job);
		}
		/// <summary>
		/// Creates the RPT job.
		/// </summary>
		/// <param name="job">The job.</param>
		public static RptJob CreateRptJob(PJob job)
		{
			RptJob rptJob = new RptJob();
			// A null job yields an empty RptJob, not null.
			if (job == null)
			{
				return rptJob;
			}
			rptJob.Id = job.RecordID;
			rptJob.Name = job.Name;
			rptJob.Identifier = job.Identifier;
			rptJob.Description = job.Description;
			rptJob.Contact = job.Contact;
			rptJob.Manager = job.Manager;
			rptJob.IsTrackingReimbursements = job.IsTrackReimbursements;
			rptJob.IsHeader = job.IsHeader;
			rptJob.IsVisible = job.IsActive;
			rptJob.StartDate = job.StartDate;
			rptJob.EndDate = job.EndDate;
			rptJob.PercentCompleted = job.PercentCompleted;
			// Top-level jobs get an empty string, not null, for SubJobOf.
			rptJob.SubJobOf = job.ParentPtrJob != null ? job.ParentPtrJob.Identifier : string.Empty;
			rptJob.LinkedCustomerCardId = job.CustomerCardId;
			// For an individual card the name is "Name, Name2": Name "Smith" and Name2 "Anna" give
			// "Smith, Anna", and an empty Name2 gives just "Smith". For a company card,
			// CompanyName is used. Without a card, LinkedCustomerName is left unset.
			if (job.Card != null)
			{
				rptJob.LinkedCustomerName = job.Card.IsIndividual ? 
                    (string.IsNullOrEmpty(job.Card.Name2) ? job.Card.Name : job.Card.Name + ", " + job.Card.Name2) :
                    job.Card.CompanyName ;
			}
			return rptJob;
		}

		/// <summary>
		/// Create job for reporting from flat entity 
		/// </summary>
		public static RptJob CreateRptJob(PFJob job)
		{
			// Mirrors the PJob overload field for field, including the empty-object result for
			// null input.
			RptJob rptJob = new RptJob();
			if (job == null)
			{
				return rptJob;
			}
			rptJob.Id = job.RecordID;
			rptJob.Name = job.Name;
			rptJob.Identifier = job.Identifier;
			rptJob.Description = job.Description;
			rptJob.Contact = job.Contact;
			rptJob.Manager = job.Manager;
			rptJob.IsTrackingReimbursements = job.IsTrackReimbursements;
			rptJob.IsHeader = job.IsHeader;
			rptJob.IsVisible = job.IsActive;
			rptJob.StartDate = job.StartDate;
			rptJob.EndDate = job.EndDate;
			rptJob.PercentCompleted = job.PercentCompleted;
			rptJob.SubJobOf = job.ParentPtrJob != null ? job.ParentPtrJob.Identifier : string.Empty;
			rptJob.LinkedCustomerCardId = job.CustomerCardId;
			if (job.Card != null)
			{
				rptJob.LinkedCustomerName = job.Card.IsIndividual ? 
                    (string.IsNullOrEmpty(job.Card.Name2) ? job.Card.Name : job.Card.Name + ", " + job.Card.Name2) :
                    job.Card.CompanyName ;
			}
			return rptJob;
		}
        
		/// <summary>
		/// Takes the parent identifier and customer name from the caller instead of reading
		/// ParentPtrJob and Card, so the flat job needs no related entities loaded.
		/// </summary>
		public static RptJob CreateRptJob(PFJob job, string parentJobIdentifier,string jobCardName)
		{
		    // Returns null for a null job, unlike the single-argument PFJob overload, which
		    // returns an empty RptJob.
		    if (job == null)
		    {
		        return null;
		    }
			RptJob rptJob = new RptJob();
			rptJob.Id = job.RecordID;
			rptJob.Name = job.Name;
			rptJob.Identifier = job.Identifier;
			rptJob.Description = job.Description;
			rptJob.Contact = job.Contact;
			rptJob.Manager = job.Manager;
			rptJob.IsTrackingReimbursements = job.IsTrackReimbursements;
			rptJob.IsHeader = job.IsHeader;
			rptJob.IsVisible = job.IsActive;
			rptJob.StartDate = job.StartDate;
			rptJob.EndDate = job.EndDate;
			rptJob.PercentCompleted = job.PercentCompleted;
			// parentJobIdentifier is used only when ParentPtr has a value; otherwise SubJobOf is
			// an empty string whatever is passed.
			rptJob.SubJobOf = job.ParentPtr.HasValue ? parentJobIdentifier : string.Empty;
            rptJob.LinkedCustomerCardId = job.CustomerCardId;
            // jobCardName is ignored when the job has no customer card id, leaving
            // LinkedCustomerName unset.
            if (job.CustomerCardId.HasValue)
            {
                rptJob.LinkedCustomerName = jobCardName;
            }

			return rptJob;
		}

		/// <summary>
		/// Creates the RPT item wrapper.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="withListValue">if set to <c>true</c> [with list value].</param>
		public static PItemWrapper CreateItemWrapper(PItem item, bool withListValue)
		{
			// Quantity on hand is included by default.
			return CreateItemWrapper(item, withListValue, true);
		}


		/// <summary>
		/// Creates the RPT item wrapper.
		/// </summary>
		/// <param name="item">The item.</param>
		/// <param name="withListValue">if set to <c>true</c> [with list value].</param>
		/// <param name="withQuantityOnHand">if set to <c>true</c> [with quantity on hand].</param>
		public static PItemWrapper CreateItemWrapper(PItem item, bool withListValue, bool withQuantityOnHand)
		{
		    if (item == null)
		    {
		        return null;
		    }
		    // QuantityOnHand needs both withQuantityOnHand true and at least one inventoried
		    // record; otherwise it is null. IsInactive is copied as is, not inverted the way
		    // RptItemSummary.IsActive is.
		    var pItemWrapper = new PItemWrapper
		    {
		        RecordID = item.RecordID,
		        ItemNumber = item.ItemNumber,
		        ItemName = item.ItemName,
		        ItemDescription = item.ItemDescription,
		        IsInactive = item.IsInactive,
		        IncomeAccountId = item.IncomeAccountId,
		        CostOfSalesAccountId = item.CostOfSalesAccountId,
		        AssetAccountId = item.AssetAccountId,
		        ExpenseAccountId = item.ExpenseAccountId,
                QuantityOnHand = withQuantityOnHand && item.InventoriedItem.Any() ? item.InventoriedItem.First().QuantityOnHandForPurchases : (double?) null
            };
            if (withListValue)
		    {
		        // The null-conditional operator at every step means a null collection, list value
		        // or list leaves the property null instead of throwing.
		        pItemWrapper.CustomList1 = item.InventoryCustomListValue?.FirstOrDefault(a => a.CustomListValue?.CustomList?.ListIndex == 0)?.CustomListValue?.Value;
		        pItemWrapper.CustomList2 = item.InventoryCustomListValue?.FirstOrDefault(a => a.CustomListValue?.CustomList?.ListIndex == 1)?.CustomListValue?.Value;
		        pItemWrapper.CustomList3 = item.InventoryCustomListValue?.FirstOrDefault(a => a.CustomListValue?.CustomList?.ListIndex == 2)?.CustomListValue?.Value;
		        pItemWrapper.CustomField1 = item.ItemCustomFieldValue?.FirstOrDefault(a => a.FieldIndex == 0)?.Value;
		        pItemWrapper.CustomField2 = item.ItemCustomFieldValue?.FirstOrDefault(a => a.FieldIndex == 1)?.Value;
		        pItemWrapper.CustomField3 = item.ItemCustomFieldValue?.FirstOrDefault(a => a.FieldIndex == 2)?.Value;
		    }
		    return pItemWrapper;
		}
	}
}
