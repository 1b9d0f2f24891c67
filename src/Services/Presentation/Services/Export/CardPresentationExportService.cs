/*
 * Exports card records for the company file, either all of them or narrowed by a positional
 * criteria array. Each call opens its own EF presentation context and asks a new
 * PresentationExportRepository for the cards. It then stacks Where filters for whichever criteria
 * positions are present and set, and builds the list before the context is disposed. Positions are
 * read in a fixed order: card type, tag characters, postcode, then three custom list values.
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
    [RegisterProfiledType(typeof(ICardPresentationExportService), ProductCode.None, ComplianceRegion.None)]
    [EndpointContract(typeof(ICardPresentationExportService))]
    public class CardPresentationExportService : PresentationExportService<ICardDetail>, ICardPresentationExportService
    {
		public CardPresentationExportService(ICompanyFile companyFile)
        : base(companyFile)
        {
        }

		/// <summary>
		/// Each caller wraps the returned context in a using block, so a context lives for one
		/// export call only.
		/// </summary>
		private IEFPresentationContext CreateEFDataContext()
        {
			return DataContextFactory.GetEFContext(this.CompanyFile);
        }

        public override IEnumerable<ICardDetail> GetAllItems()
        {
			using (var context = CreateEFDataContext())
			{
				var repository = new PresentationExportRepository(CompanyFile);
				var allItems = repository.GetCards(context);

				// ToList runs the query while the context is still open, so the caller gets a
				// finished list rather than a query bound to a disposed context.
				return allItems.ToList();
			}
        }

        public override IEnumerable<ICardDetail> GetItems(object[] criterias)
		{
			using (var context = CreateEFDataContext())
			{
				var repository = new PresentationExportRepository(CompanyFile);
				var results = repository.GetCards(context);

				// A missing position, a null entry or "N/A" leaves that filter off, so an empty
				// array returns every card. A card type string that matches no case, such as
				// "Other", also leaves the results unfiltered through the default branch.
				if (criterias.Count() > 0 && criterias[0] != null && criterias[0].ToString() != "N/A")
				{
					switch (criterias[0].ToString())
					{
						case "Customer":
							results = results.Where(j => int.Parse(j.CardType) == (int)YesNo.CustomerOnly);
							break;
						case "Supplier":
							results = results.Where(j => int.Parse(j.CardType) == (int)YesNo.SupplierOnly);
							break;
						case "Employee":
							results = results.Where(j => int.Parse(j.CardType) == (int)YesNo.EmployeeOnly);
							break;
						case "Personal":
							results = results.Where(j => int.Parse(j.CardType) == (int)YesNo.PersonalOnly);
							break;
						default:
							break;
					}
				}

				if (criterias.Count() > 1 && criterias[1] != null && criterias[1].ToString() != "N/A")
				{
					// Each character adds its own Where, so a card must contain all of them: "AB"
					// keeps a card only if its TagsList contains both "A" and "B".
					foreach (char c in criterias[1].ToString())
					{
						results = results.Where(j => j.TagsList.Contains(c.ToString()));
					}
				}

				if (criterias.Count() > 2 && criterias[2] != null && criterias[2].ToString() != "N/A")
				{
					// The postcode is matched as a substring, so "20" also keeps a card whose
					// postcode is "3020".
					results = results.Where(j => j.Address1Postcode.Contains(criterias[2].ToString()));
				}

				// "0" as well as "N/A" means no custom list filter. These checks test for
				// null first.
				if (criterias.Count() > 3 && criterias[3] != null && criterias[3].ToString() != "0" && criterias[3].ToString() != "N/A")
				{
					// Custom list values must match exactly, unlike the postcode substring match.
					results = results.Where(j => j.CustomList1 == criterias[3].ToString());
				}

				if (criterias.Count() > 4 && criterias[4] != null && criterias[4].ToString() != "0" && criterias[4].ToString() != "N/A")
				{
					results = results.Where(j => j.CustomList2 == criterias[4].ToString());
				}

				if (criterias.Count() > 5 && criterias[5] != null && criterias[5].ToString() != "0" && criterias[5].ToString() != "N/A")
				{
					results = results.Where(j => j.CustomList3 == criterias[5].ToString());
				}

				return results.ToList();
			}
		}
    }
}
