using System.Collections.Generic;
using System.Linq;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Reads the lines of a supplier payment that pay bills, with the bill, its category and the
    /// returns settled against it.
    /// </summary>
    public class PPayBillToPurchaseEventLineRepository
    {
        internal PPayBillToPurchaseEventLineRepository(ICompanyFile companyFile, bool readOnly)
        {
            CompanyFile = companyFile;
            ReadOnly = readOnly;
        }

        private ICompanyFile CompanyFile { get; }

        /// <summary>True when the lines are read without change tracking.</summary>
        private bool ReadOnly { get; }

        /// <summary>The bill lines of the supplier payment with the record id, by line number.</summary>
        public List<PPayBillToPurchaseEventLine> GetPPayBillToPurchaseEventLinesFor(int payBillRecordId)
        {
            using (IEFPresentationContext context = DataContextFactory.GetEFContext(CompanyFile))
            {
                IQueryable<PPayBillToPurchaseEventLine> lines = context.GetTable<PPayBillToPurchaseEventLine>()
                    .Include(l => l.PurchaseEvent).ThenInclude(p => p.Category)
                    .Include(l => l.PurchaseEvent).ThenInclude(p => p.SettlePurchaseReturnToPurchaseEventLine);
                if (ReadOnly)
                {
                    lines = lines.AsNoTracking();
                }

                return lines.Where(l => l.ParentBusinessEventId == payBillRecordId).OrderBy(l => l.LineNumber).ToList();
            }
        }
    }
}
