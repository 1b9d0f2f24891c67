using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using VALNEVIK.Huxley.ServiceModel;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// GST report service
    /// </summary>
    [RegisterProfiledType(typeof(IPresentationGstReportService), ProductCode.ARLive, ComplianceRegion.Australia)]
    [EndpointContract(typeof(IPresentationGstReportService))]
    public class PresentationGstReportService : IPresentationGstReportService
    {
        /// <summary>
        /// GST report service
        /// </summary>
        /// <param name="companyFile"></param>
        public PresentationGstReportService(ICompanyFile companyFile)
        {
            // The company file is stored as given; every report call and the Application property
            // depend on it, so a null here only fails on first use.
            CompanyFile = companyFile;
        }

        /// <summary>
        /// Gets the application that this session is currently using.
        /// </summary>
        public IApplication Application
        {
            // Read through on each access rather than cached, so it always reflects the company
            // file's current application.
            get { return CompanyFile.Application; }
        }

        /// <summary>
        /// Gets the companyfile that this session is currently using.
        /// </summary>
        public ICompanyFile CompanyFile { get; private set; }

        /// <summary>
        /// For interface definition, see <see cref="IPresentationGstReportService.GetGstSummaryAccrual(DateTime,DateTime,Period13Options, IEnumerable{int}) "/> for more information.
        /// </summary>
        public IEnumerable<IRptGSTSummary> GetGstSummaryAccrual(DateTime fromDate, DateTime toDate, Period13Options p13Option, IEnumerable<int> taxCodeList)
        {
            // A new repository is built per call, so no query state is shared between calls or
            // threads; each one reads from whatever CompanyFile holds at that moment.
            return new PresentationGstReportRepository(CompanyFile).GetGstSummaryAccrual(fromDate, toDate, p13Option, taxCodeList);
        }

        /// <summary>
        /// For interface definition, see <see cref="IPresentationGstReportService.GetGstSummaryCash(DateTime,DateTime,Period13Options, IEnumerable{int}) "/> for more information.
        /// </summary>
        public IEnumerable<IRptGSTSummary> GetGstSummaryCash(DateTime fromDate, DateTime toDate, Period13Options p13Option, IEnumerable<int> taxCodeList)
        {
            // Cash basis differs from accrual only in which repository method runs. The date
            // range, Period13Options and tax code filter are passed through unchanged, so range
            // checks happen in the repository or below.
            return new PresentationGstReportRepository(CompanyFile).GetGstSummaryCash(fromDate, toDate, p13Option, taxCodeList);
        }

        /// <summary>
        /// For interface definition, see <see cref="IPresentationGstReportService.GetGstDetailAccrual(DateTime,DateTime,Period13Options, IEnumerable{int}) "/> for more information.
        /// </summary>
        public IEnumerable<IRptGSTDetail> GetGstDetailAccrual(DateTime fromDate, DateTime toDate, Period13Options p13Option, IEnumerable<int> taxCodeList)
        {
            return new PresentationGstReportRepository(CompanyFile).GetGstDetailAccrual(fromDate, toDate, p13Option, taxCodeList);
        }

        /// <summary>
        /// For interface definition, see <see cref="IPresentationGstReportService.GetGstDetailCash(DateTime,DateTime,Period13Options, IEnumerable{int}) "/> for more information.
        /// </summary>
        public IEnumerable<IRptGSTDetail> GetGstDetailCash(DateTime fromDate, DateTime toDate, Period13Options p13Option, IEnumerable<int> taxCodeList)
        {
            return new PresentationGstReportRepository(CompanyFile).GetGstDetailCash(fromDate, toDate, p13Option, taxCodeList);
        }

        /// <summary>
        /// For interface definition, see <see cref="IPresentationGstReportService.GetGstDetailDebitNotesAndCreditNotes(DateTime, DateTime, Period13Options)"/> for more information.
        /// </summary>
        public IEnumerable<IRptGstDetailDebitNotesAndCreditNotes> GetGstDetailDebitNotesAndCreditNotes(DateTime fromDate, DateTime toDate, Period13Options p13Option)
        {
            // Unlike the summary and detail reports, this one takes no tax code list, so it cannot
            // be narrowed to particular codes.
            return new PresentationGstReportRepository(CompanyFile).GetGstDetailDebitNotesAndCreditNotes(fromDate, toDate, p13Option);
        }

        /// <summary>
        /// For interface definition, see <see cref="IPresentationGstReportService.GetGstAdjustment(DateTime,DateTime,Period13Options, Boolean) "/> for more information.
        /// </summary>
        public IEnumerable<IRptGSTAdjustment> GetGstAdjustment(DateTime fromDate, DateTime toDate, Period13Options p13Option,bool isSale)
        {
            // isSale picks which side the adjustment rows cover: true for sales, false for
            // purchases. There is no combined option, so a caller wanting both must make two
            // calls.
            return new PresentationGstReportRepository(CompanyFile).GetGstAdjustment(fromDate, toDate, p13Option, isSale);
        }
    }
}
