/*
 * Supplies cash payment details for export, with their account identifiers rewritten into
 * formatted form. Each call opens a flat EF presentation context, passes it to
 * PresentationExportRepository.GetCashPayments, and disposes it when the using block ends, so
 * results are copied into a List before returning. GetItems first narrows the payments by an
 * inclusive DateOccurred range taken from the first two criteria. Both methods then replace
 * AccountId and AllocationAccountId on each returned item through GetFormattedAccountIdentifier.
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
    [RegisterProfiledType(typeof(ICashPaymentPresentationExportService))]
    [EndpointContract(typeof(ICashPaymentPresentationExportService))]
    public class CashPaymentPresentationExportService : PresentationExportService<ICashPaymentDetail>, ICashPaymentPresentationExportService
    {
        public CashPaymentPresentationExportService(ICompanyFile companyFile) : base(companyFile) { }

        /// <summary>
        /// Each call yields a new context that the calling method owns and must dispose; both
        /// public methods wrap it in using.
        /// </summary>
        private IEFFlatPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        public override IEnumerable<ICashPaymentDetail> GetAllItems()
        {
            using (var repo = CreateEFDataContext())
            {
                // The same repository instance reads the payments through the open context and
                // afterwards formats their identifiers.
                var bizz = new VALNEVIK.Huxley.Services.Presentation.Services.Export.PresentationExportRepository(CompanyFile);
                // ToList forces the read while the context is still open, before the using block
                // disposes it.
                var repoStuff = bizz.GetCashPayments(repo).ToList();
                // The items are changed in place, so the returned objects carry the formatted
                // identifiers instead of the values that were read.
                repoStuff.ForEach(x =>
                {
                    x.AccountId = bizz.GetFormattedAccountIdentifier(CompanyFile, x.AccountId, true);
                    x.AllocationAccountId = bizz.GetFormattedAccountIdentifier(CompanyFile, x.AllocationAccountId, true);
                });
                return repoStuff;
            }
        }

        public override IEnumerable<ICashPaymentDetail> GetItems(object[] criterias)
        {
            using (var repo = CreateEFDataContext())
            {
                var bizz = new VALNEVIK.Huxley.Services.Presentation.Services.Export.PresentationExportRepository(CompanyFile);
                // No ToList yet: the date filters below are composed onto this sequence first and
                // all run together when list is built.
                var repoStuff = bizz.GetCashPayments(repo);
                IEnumerable<ICashPaymentDetail> items = repoStuff;
                if (criterias.Count() > 0 && criterias[0] != null)
                {
                    DateTime from;
                    // A criterion that is null or fails to parse leaves that side of the range
                    // open; both bounds are inclusive, so a payment dated exactly on a bound is
                    // kept.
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
                // Materializing inside the using block keeps all enumeration within the context's
                // lifetime.
                var list = items.ToList();
                // Formatting comes after filtering, so only payments inside the range are
                // rewritten; the filters compare dates only, never identifiers.
                list.ForEach(x =>
                {
                    x.AccountId = bizz.GetFormattedAccountIdentifier(CompanyFile, x.AccountId, true);
                    x.AllocationAccountId = bizz.GetFormattedAccountIdentifier(CompanyFile, x.AllocationAccountId, true);
                });
                return list;
            }
        }
    }
}
