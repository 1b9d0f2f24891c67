/*
 * Builds Entity Framework contexts from the company file given to the constructor and uses them to
 * fetch payroll report rows. One method runs a supplied superannuation query object against a flat
 * context. The other joins employee cards to their payment events and filters them by print
 * status, date range, card and positive amount. It then turns the rows into a list before the
 * context is disposed, and may narrow that list by a cheque ID range.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.DataAccessLayer.Utilities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Services.Presentation.Reporting;
using VALNEVIK.Huxley.Services.Presentation.Helper;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Set only by the constructor; both context factories read it on every call, so each query
        /// opens a fresh context for the same company file.
        /// </summary>
        private ICompanyFile CompanyFile { get; set; }
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }
        public PresentationPayrollRepository(ICompanyFile companyFile)
        {
            this.CompanyFile = companyFile;
        }

        public IEnumerable<IRptSuperannuationPaymentsByFund> GetRFSuperannuationPaymentsByFund(GetRfSuperannuationPaymentsByFundQueryQuery queryQuery,IRptSuperannuationPaymentsFilter filter)
        {
            using (var dataContext = CreateEFFlatDataContext())
            {
                // The flat context is disposed when this method returns.
                return queryQuery.Run(dataContext, filter);
            }
        }

        public IEnumerable<IEmployeePaymentEventSummary> GetEmployeePaySlipsToBePrinted(int? cardId, string chequeFromId, string chequeToId, int? customListValue1,
                                       int? customListValue2, int? customListValue3, DateTime? fromDate, DateTime? toDate,
                                       string identifiers, bool selectUnprintedOnly)
        {
            using (var context = CreateEFDataContext())
            {
                // Only cards of the employee payment event type take part in the join below.
                var employeeCards = context.GetCardsWithContext(null, null, null, null, identifiers, customListValue1, customListValue2, customListValue3).Where(c => c.CardType == EMPLOYEE_PAYMENT_EVENT);

                var query = from c in employeeCards
                join epe in context.GetTable<PEmployeePaymentEvent>() on c.RecordID equals epe.CardId
                where
                 ((selectUnprintedOnly && (epe.DeliveryAction != (int)DocumentAction.Printed || epe.DeliveryIntention == (int) DocumentAction.Printed)) ||
                 (!selectUnprintedOnly && epe.DeliveryAction == (int)DocumentAction.Printed)) &&
                 (fromDate == null || epe.DateOccurred >= fromDate) &&
                 (toDate == null || epe.DateOccurred < toDate.Value.StartOfNextDay()) &&
                 (cardId == null || epe.CardId == cardId) &&
                 (epe.CachedAmount > 0)
                select new EmployeePaymentEventSummary(
                    epe.RecordID, c.RecordID, epe.Description,
                    RepositoryHelper.GetCardNameLastCommaFirst(c.IsIndividual, c.CompanyName, c.Name, c.Name2),
                    epe.DateOccurred.Date, epe.CachedAmount + epe.CachedTaxAmount,
                    null,
                    epe.UID.GetValueOrDefault());
                // Runs the query while the context is still open.
                var results = query.ToList();

                // filtering based on cheque range
                if (!string.IsNullOrEmpty(chequeFromId) || !string.IsNullOrEmpty(chequeToId))
                {
                    // The cheque range is applied in memory to the listed results; either bound
                    // alone is enough to trigger it.
                    return PresentationRepository.FilterByIDRange(results, chequeFromId, chequeToId).ToList().AsReadOnly();
                }
                return results.AsReadOnly();
            }
        }
    }
}
