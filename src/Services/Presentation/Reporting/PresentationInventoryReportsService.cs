/*
 * Inventory report data for one company file is exposed as a service. Each report method builds a
 * new repository over the stored CompanyFile and returns its rows after passing them through
 * ToListWithCheck. The stock alert report also pulls inventory-typed custom lists, list values and
 * custom fields from a common reports repository into a single composite.
 */
#region

using System.Collections.Generic;
using VALNEVIK.Huxley.API.Configuration;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Utilities;

#endregion

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    /// <summary>
    /// The service is registered under the IPresentationInventoryReportsService contract, with
    /// product code and compliance region both left as NotDefined.
    /// </summary>
    [RegisterProfiledType(typeof (IPresentationInventoryReportsService), ProductCode.NotDefined,
        ComplianceRegion.NotDefined)]
    [EndpointContract(typeof(IPresentationInventoryReportsService))]
    public class PresentationInventoryReportsService :
        IPresentationInventoryReportsService
    {
        /// <summary>
        /// Every report method depends on the company file stored here.
        /// </summary>
        public PresentationInventoryReportsService(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        public IApplication Application
        {
            // Read through CompanyFile on each access, so it tracks whatever that property
            // currently holds.
            get { return CompanyFile.Application; }
        }

        public ICompanyFile CompanyFile { get; private set; }

        public IEnumerable<IRptPriceListSummary> GetPriceListSummary()
        {
            // The repository is created per call, so no instance is shared between requests.
            return new PresentationInventoryReportsRepository(CompanyFile).GetPriceListSummary().ToListWithCheck();
        }

        public IEnumerable<IRptPriceListDetail> GetPriceListDetail()
        {
            return new PresentationInventoryReportsRepository(CompanyFile).GetPriceListDetail().ToListWithCheck();
        }

        public IRptToDoListStockAlertComposite GetToDoListStockAlert()
        {
            // The composite is filled by four separate repository queries, all scoped to the
            // Inventory type.
            var common = new PresentationCommonReportsRepository(CompanyFile);
            var rptComposite = new RptToDoListStockAlertComposite();
            rptComposite.Records = new PresentationInventoryReportsRepository(CompanyFile).GetToDoListStockAlert().ToListWithCheck();
            rptComposite.CustomLists =
                common.GetCustomLists(CustomListType.Inventory);
            rptComposite.CustomListValues =
                common.GetCustomListValues(CustomListType.Inventory);
            rptComposite.CustomFields =
                common.GetCustomFields(CustomFieldType.Inventory);
            return rptComposite;
        }

        public IEnumerable<IRptLocationsList> GetLocationsList()
        {
            return new PresentationInventoryReportsRepository(CompanyFile).GetLocationsList().ToListWithCheck();
        }
    }
}
