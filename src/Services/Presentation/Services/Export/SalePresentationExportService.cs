/*
 * Builds the sales export list from invoices, orders and quotes read through the presentation
 * export repository on one flat data context per call. GetAllItems returns all three registers
 * unfiltered, while GetItems reads a positional criteria array: index 0 picks the register, 1 the
 * sale layout, 2 a card filter string, and 3 and 4 the from and to dates. Register and dates
 * narrow the repository reads, and the layout and card criteria are then applied as successive
 * Where steps before the list is returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Services.Helpers.ImportExportService;
using VALNEVIK.Huxley.BusinessLayer.Framework.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Export;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities.Export;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.ServiceModel;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    [RegisterProfiledType(typeof(ISalePresentationExportService))]
    [EndpointContract(typeof(ISalePresentationExportService))]
    public class SalePresentationExportService : PresentationExportService<ISaleDetail>, ISalePresentationExportService
    {
        public SalePresentationExportService(ICompanyFile companyFile) : base(companyFile)
        {
        }

        /// <summary>
        /// Each call yields a new context, and callers wrap it in using so it is disposed when
        /// their work ends.
        /// </summary>
        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }
        public override IEnumerable<ISaleDetail> GetAllItems()
        {
            using (var context = CreateEFFlatDataContext())
            {
                var repo = new PresentationExportRepository(CompanyFile);
                // Null from and to dates with AllSales mean no date or register bounds on any of
                // the three reads.
                var items = repo.GetSaleInvoices(context, null, null, ExportSaleRegisterType.AllSales);
                var orders = repo.GetSaleOrders(context, null, null, ExportSaleRegisterType.AllSales);
                var quotes = repo.GetSaleQuotes(context, null, null, ExportSaleRegisterType.AllSales);
                // Results come out as invoices first, then orders, then quotes.
                return items.Concat(orders).Concat(quotes);
            }
        }

        /// <summary>
        /// A missing, null, "N/A" or unparseable criterion leaves that filter off; for example
        /// {"Orders", "N/A", "N/A", null, null} reads all orders with no layout, card or date
        /// limit.
        /// </summary>
        public override IEnumerable<ISaleDetail> GetItems(object[] criterias)
        {
            var type = ExportSaleRegisterType.AllSales;
            DateTime _filter;
            // Register names are matched case-sensitively, and any string outside the seven known
            // names maps to -1.
            if (criterias.Count() > 0 && criterias[0] != null && criterias[0].ToString() != "N/A")
            {
                var typeString = criterias[0].ToString();
                type = typeString.Equals("Open")
                    ? ExportSaleRegisterType.Open
                    : typeString.Equals("Credit")
                        ? ExportSaleRegisterType.Credit
                        : typeString.Equals("Closed")
                            ? ExportSaleRegisterType.Closed
                            : typeString.Equals("All Invoices")
                                ? ExportSaleRegisterType.AllInvoices
                                : typeString.Equals("Orders")
                                    ? ExportSaleRegisterType.Orders
                                    : typeString.Equals("Quotes")
                                        ? ExportSaleRegisterType.Quotes
                                        : typeString.Equals("All Sales")
                                            ? ExportSaleRegisterType.AllSales
                                            : (ExportSaleRegisterType)(-1);
            }
            DateTime? from = null, to = null;
            // Dates are parsed from each value's string form with the current culture, and a value
            // that fails to parse leaves that bound null instead of raising.
            if (criterias.Count() > 3 && criterias[3] != null && DateTime.TryParse(criterias[3].ToString(), out _filter))
            {
                from = _filter;
            }
            if (criterias.Count() > 4 && criterias[4] != null && DateTime.TryParse(criterias[4].ToString(), out _filter))
            {
                to = _filter;
            }

            using (var context = CreateEFFlatDataContext())
            {
                var repo = new PresentationExportRepository(CompanyFile);
                IEnumerable<ISaleDetail> items = null;
                // This check must match the one above. If criterias[0] is absent, null or "N/A",
                // all registers are read. If it is unknown, items stays null and the layout or
                // card filter below will throw.
                if (criterias.Count() > 0 && criterias[0] != null && criterias[0].ToString() != "N/A")
                {
                    // Open, Closed and All Invoices read invoices only, and the type passed along
                    // tells the repository which invoice subset to return; Credit and All Sales
                    // read all three registers with their own type value.
                    switch (criterias[0].ToString())
                    {
                        case "Open":
                            items = repo.GetSaleInvoices(context, from, to, type);                            
                            break;
                        case "Credit":
                            var invoices = repo.GetSaleInvoices(context, from, to, type);
                            var orders = repo.GetSaleOrders(context, from, to, type);
                            var quotes = repo.GetSaleQuotes(context, from, to, type);
                            items = invoices.Concat(orders).Concat(quotes);
                            break;
                        case "Closed":
                            items = repo.GetSaleInvoices(context, from, to, type);
                            break;
                        case "All Invoices":
                            items = repo.GetSaleInvoices(context, from, to, type);                            
                            break;
                        case "Orders":
                            items = repo.GetSaleOrders(context, from, to, type);                            
                            break;
                        case "Quotes":
                            items = repo.GetSaleQuotes(context, from, to, type);                            
                            break;
                        case "All Sales":
                            var invoices1 = repo.GetSaleInvoices(context, from, to, type);
                            var orders1 = repo.GetSaleOrders(context, from, to, type);
                            var quotes1 = repo.GetSaleQuotes(context, from, to, type);
                            items = invoices1.Concat(orders1).Concat(quotes1);
                            break;
                    }
                }
                else
                {
                    // Reached when no register is given, so type is still AllSales and all three
                    // registers are read within any date bounds.
                    var allInvoices = repo.GetSaleInvoices(context, from, to, type);
                    var allOrders = repo.GetSaleOrders(context, from, to, type);
                    var allQuotes = repo.GetSaleQuotes(context, from, to, type);
                    items = allInvoices.Concat(allOrders).Concat(allQuotes);
                }

                if (criterias.Count() > 1 && criterias[1] != null && criterias[1].ToString() != "N/A")
                {
                    // Records with SaleStatus "I" are compared with SaleLayout codes and all other
                    // statuses with XSaleLayout codes, so one layout name selects across both
                    // numberings; a null layout counts as 0, and a layout name not listed leaves
                    // items unfiltered.
                    switch (criterias[1].ToString())
                    {
                        case "Service":
                            items = items.Where(x => (x.SaleLayout.GetValueOrDefault() == (int)SaleLayout.Service && x.SaleStatus == "I") ||
                                                    (x.SaleLayout.GetValueOrDefault() == (int)XSaleLayout.Service && x.SaleStatus != "I"));
                            break;
                        case "Item":
                            items = items.Where(x => (x.SaleLayout.GetValueOrDefault() == (int)SaleLayout.Item && x.SaleStatus == "I") ||
                                                    (x.SaleLayout.GetValueOrDefault() == (int)XSaleLayout.Item && x.SaleStatus != "I"));
                            break;
                        case "Miscellaneous":
                            items = items.Where(x => (x.SaleLayout.GetValueOrDefault() == (int)SaleLayout.Miscellaneous && x.SaleStatus == "I") ||
                                                    (x.SaleLayout.GetValueOrDefault() == (int)XSaleLayout.Miscellaneous && x.SaleStatus != "I"));
                            break;
                        case "Professional":
                            items = items.Where(x => (x.SaleLayout.GetValueOrDefault() == (int)SaleLayout.Professional && x.SaleStatus == "I") ||
                                                    (x.SaleLayout.GetValueOrDefault() == (int)XSaleLayout.Professional && x.SaleStatus != "I"));
                            break;
                        case "Time Billing":
                            items = items.Where(x => (x.SaleLayout.GetValueOrDefault() == (int)SaleLayout.TimeBilling && x.SaleStatus == "I") ||
                                                    (x.SaleLayout.GetValueOrDefault() == (int)XSaleLayout.TimeBilling && x.SaleStatus != "I"));
                            break;
                    }
                }

                if (criterias.Count() > 2 && criterias[2] != null && criterias[2].ToString() != "N/A")
                {
                    // Only the distinct card ids present in the current result are sent to the
                    // repository, which narrows them by the criteria text; records with no card
                    // are compared as id 0 and kept only if 0 comes back.
                    var cardIdList = items.Where(x => x.CardRecordId.HasValue).Select(x => x.CardRecordId.Value).Distinct();
                    var filteredCardList = repo.GetSaleCardAfterFilter(context, criterias[2].ToString(), cardIdList);
                    items = items.Where(x => filteredCardList.Contains(x.CardRecordId.GetValueOrDefault(0)));
                }
                // Runs inside the using block, before the context is disposed.
                return items.ToListWithCheck();
            }
        }
    }
}
