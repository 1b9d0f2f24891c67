/*
 * Exports purchase bills, orders and quotes from the flat EF presentation context. GetAllItems
 * returns bills, then orders, then quotes, concatenated. GetItems first chooses the source set
 * from a status criterion, then narrows it by layout, tag characters and an inclusive date range.
 * Both paths open one context for the call and build the results before it is disposed. They then
 * replace each AccountId with the hyphen-stripped formatted identifier.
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
    [RegisterProfiledType(typeof(IPurchasePresentationExportService), ProductCode.None, ComplianceRegion.None)]
    [EndpointContract(typeof(IPurchasePresentationExportService))]
    public class PurchasePresentationExportService : PresentationExportService<IPurchaseDetail>, IPurchasePresentationExportService
    {
		public PurchasePresentationExportService(ICompanyFile companyFile)
            : base(companyFile)
        {
        }

		private IEFFlatPresentationContext CreateEFFlatDataContext()
		{
			return DataContextFactory.GetEFFlatContext(this.CompanyFile);
		}

        public override IEnumerable<IPurchaseDetail> GetAllItems()
        {
			using (var context = CreateEFFlatDataContext())
			{
				var repository = new PresentationExportRepository(CompanyFile);
				// Concatenation keeps the order bills, orders, quotes, and all three queries share
				// the same context.
				var allItems = repository.GetPurchaseBills(context)
										  .Concat(repository.GetPurchaseOrders(context))
										  .Concat(repository.GetPurchaseQuotes(context));
				var allItemsList = allItems.ToList();
				// Formatting happens on the built items, overwriting AccountId in place on each
				// returned object.
				allItemsList.ForEach(item => item.AccountId = repository.GetFormattedAccountIdentifier(CompanyFile, item.AccountId, stripHyphen: true));
				return allItemsList;
			}
        }

        public override IEnumerable<IPurchaseDetail> GetItems(object[] criterias)
		{
			using (var context = CreateEFFlatDataContext())
			{
				DateTime fromDate, toDate;
				IEnumerable<IPurchaseDetail> results = null;
				var repository = new PresentationExportRepository(CompanyFile);

				// Position 0 picks which records to start from. When it is missing, null or "N/A",
				// the else branch uses all three sets, the same as "All Purchases".
				if (criterias.Count() > 0 && criterias[0] != null && criterias[0].ToString() != "N/A")
				{
					switch (criterias[0].ToString())
					{
						case "Open":
							// Open and Closed look at bills only and compare the applied amount
							// with the cached amount plus tax. With CachedAmount 100 and
							// CachedTaxAmount 10, an AppliedAmount of 60 is Open and 110 is
							// Closed.
							results = repository.GetPurchaseBills(context).Where(x => x.AppliedAmount < (x.CachedAmount + x.CachedTaxAmount));
							break;
						case "Debit":
							// Debit spans bills, orders and quotes and keeps only records with a
							// negative Amount.
							results = repository.GetPurchaseBills(context).Concat(repository.GetPurchaseOrders(context)).Concat(repository.GetPurchaseQuotes(context)).Where(x => x.Amount < 0);
							break;
						case "Closed":
							results = repository.GetPurchaseBills(context).Where(x => x.AppliedAmount == (x.CachedAmount + x.CachedTaxAmount));
							break;
						case "All Bills":
							results = repository.GetPurchaseBills(context);
							break;
						case "Orders":
							results = repository.GetPurchaseOrders(context);
							break;
						case "Quotes":
							results = repository.GetPurchaseQuotes(context);
							break;
						case "All Purchases":
							results = repository.GetPurchaseBills(context).Concat(repository.GetPurchaseOrders(context)).Concat(repository.GetPurchaseQuotes(context));
							break;
						default:
							break;
					}
				}
				else
				{
					results = repository.GetPurchaseBills(context).Concat(repository.GetPurchaseOrders(context)).Concat(repository.GetPurchaseQuotes(context));
				}

				if (criterias.Count() > 1 && criterias[1] != null && criterias[1].ToString() != "N/A")
				{
					// Each layout option pairs one layout for records whose PurchaseStatus is "B"
					// with another layout for any other status. For "Item", a "B" record with the
					// Items layout and a non-"B" record with the Purchases layout are kept, while
					// a "B" record with the Purchases layout is dropped.
					switch (criterias[1].ToString())
					{
						case "Service":
							results = results.Where(x => (x.PurchaseLayout == (int)PurchaseLayout.Services && x.PurchaseStatus == "B") || (x.PurchaseLayout == (int)PurchaseLayout.TimeBilling && x.PurchaseStatus != "B"));
							break;
						case "Item":
							results = results.Where(x => (x.PurchaseLayout == (int)PurchaseLayout.Items && x.PurchaseStatus == "B") || (x.PurchaseLayout == (int)PurchaseLayout.Purchases && x.PurchaseStatus != "B"));
							break;
						case "Miscellaneous":
							results = results.Where(x => (x.PurchaseLayout == (int)PurchaseLayout.Miscellaneous && x.PurchaseStatus == "B") || (x.PurchaseLayout == (int)PurchaseLayout.Expense && x.PurchaseStatus != "B"));
							break;
						case "Professional":
							results = results.Where(x => (x.PurchaseLayout == (int)PurchaseLayout.Professional && x.PurchaseStatus == "B") || (x.PurchaseLayout == (int)PurchaseLayout.ContractExpense && x.PurchaseStatus != "B"));
							break;
						default:
							break;
					}
				}

				if (criterias.Count() > 2 && criterias[2] != null && criterias[2].ToString() != "N/A")
				{
					// Each tag character adds its own Where, so every character must appear in
					// TagsList for a record to stay.
					foreach (char c in criterias[2].ToString())
					{
						results = results.Where(j => j.TagsList.Contains(c.ToString()));
					}
				}

				// Positions 3 and 4 are inclusive date bounds, and a missing, null or unparseable
				// value skips that bound.
				if (criterias.Count() > 3 && criterias[3] != null && DateTime.TryParse(criterias[3].ToString(), out fromDate))
				{
					results = results.Where(j => j.DateOccurred >= fromDate);
				}

				if (criterias.Count() > 4 && criterias[4] != null && DateTime.TryParse(criterias[4].ToString(), out toDate))
				{
					results = results.Where(j => j.DateOccurred <= toDate);
				}

				var resultsList = results.ToList();
				// Account formatting runs only after every filter, on the in-memory list.
				resultsList.ForEach(item => item.AccountId = repository.GetFormattedAccountIdentifier(CompanyFile, item.AccountId, stripHyphen: true));

				return resultsList;
			}
		}
    }
}
