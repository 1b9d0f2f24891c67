/*
 * Supplies cash receipt details for export, mirroring the cash payment export but reading
 * receipts. A flat EF presentation context is opened per call, handed to
 * PresentationExportRepository.GetCashReceipts, and disposed at the end of the using block, which
 * is why every result is turned into a List inside it. GetItems keeps only receipts whose
 * DateOccurred lies within the optional inclusive bounds in criteria 0 and 1. After loading, each
 * kept receipt has AccountId and AllocationAccountId replaced by the repository's formatted
 * identifier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.ServiceModel;
namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(ICashReceiptPresentationExportService))]
    [EndpointContract(typeof(ICashReceiptPresentationExportService))]
    public class CashReceiptPresentationExportService : PresentationExportService<ICashReceiptDetail>, ICashReceiptPresentationExportService
    {
        public CashReceiptPresentationExportService(ICompanyFile companyFile) : base(companyFile) { }

        /// <summary>
        /// Returns a fresh context each time; ownership passes to the caller, which disposes it
        /// through using.
        /// </summary>
        private IEFFlatPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        public override IEnumerable<ICashReceiptDetail> GetAllItems()
        {
            using (var repo = CreateEFDataContext())
            {
                var bizz = new VALNEVIK.Huxley.Services.Presentation.Services.Export.PresentationExportRepository(CompanyFile);
                // Reading into a List here runs the query before the context is disposed and gives
                // ForEach a concrete list to walk.
                var repoStuff = bizz.GetCashReceipts(repo).ToList();
                // The rewrite mutates each receipt object, so the caller sees only formatted
                // identifiers.
                repoStuff.ForEach(item =>
                {
                    item.AccountId = bizz.GetFormattedAccountIdentifier(CompanyFile, item.AccountId, true);
                    item.AllocationAccountId = bizz.GetFormattedAccountIdentifier(CompanyFile, item.AllocationAccountId, true);
                });
                return repoStuff;
            }
        }

        /// <summary>
        /// Only the first two criteria matter here: index 0 is the lower date bound and index 1 the
        /// upper one, and any further entries are ignored. A null or unparseable bound is skipped,
        /// so an empty array returns every receipt.
        /// </summary>
        public override IEnumerable<ICashReceiptDetail> GetItems(object[] criterias)
        {
            using (var repo = CreateEFDataContext())
            {
                var bizz = new VALNEVIK.Huxley.Services.Presentation.Services.Export.PresentationExportRepository(CompanyFile);
                var repoStuff = bizz.GetCashReceipts(repo);
                IEnumerable<ICashReceiptDetail> items = repoStuff;
                if (criterias.Count() > 0 && criterias[0] != null)
                {
                    DateTime from;
                    // ToString then TryParse lets a bound arrive either as a DateTime or as date
                    // text.
                    if (DateTime.TryParse(criterias[0].ToString(), out from))
                    {
                        items = items.Where(j => j.DateOccurred >= from);
                    }
                }
                if (criterias.Count() > 1 && criterias[1] != null)
                {
                    DateTime to;
                    if (DateTime.TryParse(criterias[1].ToString(), out to))
                    {
                        items = items.Where(j => j.DateOccurred <= to);
                    }
                }
                // ToList executes both deferred date filters once, while the context is still
                // open.
                var list = items.ToList();
                // Only receipts that passed the date range are formatted, after filtering has
                // finished.
                list.ForEach(item =>
                {
                    item.AccountId = bizz.GetFormattedAccountIdentifier(CompanyFile, item.AccountId, true);
                    item.AllocationAccountId = bizz.GetFormattedAccountIdentifier(CompanyFile, item.AllocationAccountId, true);
                });                
                return list;
            }
        }
    }
}
