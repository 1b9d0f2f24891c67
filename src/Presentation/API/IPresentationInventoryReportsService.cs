using System.Collections.Generic;
using VALNEVIK.Huxley.API.Services.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;

namespace VALNEVIK.Huxley.Presentation.API
{
    /// <summary>
    /// Reads the inventory reports of a company file: price lists, the stock alert of the to-do list and the locations list.
    /// </summary>
    public interface IPresentationInventoryReportsService : IService
    {
        IEnumerable<IRptPriceListSummary> GetPriceListSummary();

        IEnumerable<IRptPriceListDetail> GetPriceListDetail();

        IRptToDoListStockAlertComposite GetToDoListStockAlert();

        IEnumerable<IRptLocationsList> GetLocationsList();
    }
}
