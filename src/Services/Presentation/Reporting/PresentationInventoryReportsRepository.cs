/*
 * Reads inventory report data for one company file, opening a new EF presentation context for each
 * call. The helper queries turn open purchase orders, open sale orders and open inventory pools
 * into per-item dictionaries keyed by item id. The stock-alert methods in the other parts of this
 * class combine those dictionaries in memory, and the two public stock-alert methods pass a flag
 * that decides whether inactive items are kept. The rest covers price helpers, supplier naming, a
 * locations list and end-date normalizing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Inventory;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Inventory;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Context;
using SD.LLBLGen.Pro.ORMSupportClasses;

// ReSharper disable InconsistentNaming

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationInventoryReportsRepository
    {
        internal PresentationInventoryReportsRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        /// <summary>
        /// Each call opens a new context for the stored company file, and the caller disposes it
        /// with a using block.
        /// </summary>
        private IEFPresentationContext CreateEFDataContext()
        {
            return DataContextFactory.GetEFContext(CompanyFile);
        }

        private class InventoryPoolQuantity
        {
            /// <summary>
            /// Used when an item has no open pool rows, so that both of its totals read as zero.
            /// </summary>
            public static InventoryPoolQuantity Empty = new InventoryPoolQuantity { Received = 0, NonReceived = 0 };

            public decimal Received { get; set; }

            public decimal NonReceived { get; set; }
        }

        /// <summary>
        /// Joins open pool rows to sold items on ItemId and sums pool Quantity per item, which
        /// leaves out pools with no sold-item row and counts a pool row once for each sold-item row
        /// that matches it.
        /// </summary>
        private static IDictionary<int, double> GetOnHandQuantity(IEFPresentationContext dataContext)
        {
            var pool = dataContext.GetTable<PInventoryPool>();

            var so = dataContext.GetTable<PSoldItem>();

            return pool
                .Join(so,
                    i => i.ItemId,
                    s => s.ItemId,
                    (i, s) => new { i, s })
                .Where(h => h.i.IsClosed == false)
                .Select(h => new
                {
                    h.i.ItemId,
                    h.i.Quantity
                })
                .GroupBy(i => i.ItemId)
                .Select(g => new
                {
                    ItemId = g.Key,
                    Quantity = g.Sum(i => i.Quantity)
                })
                .ToDictionary(i => i.ItemId, i => i.Quantity);
        }

        /// <summary>
        /// Returns 0 when there is no sold item, returns the base price unchanged when it already
        /// includes tax, and otherwise adds the tax that SimpleTaxCalculator computes on it.
        /// </summary>
        private static decimal GetCurrentPriceTaxInclusive(int? soldItemId, bool? isInclusive,
            decimal? baseSellingPrice, double? taxRate, decimal? taxThreshold)
        {
            if (soldItemId == null)
                return 0;

            if (isInclusive == true)
                return baseSellingPrice ?? 0;

            // The rate is a percentage, so 10 becomes 0.10, a null rate converts to 0, and a null
            // threshold is passed as 0.
            var taxCalculator = new SimpleTaxCalculator(Convert.ToDecimal(taxRate) / 100, taxThreshold ?? 0);
            return (baseSellingPrice ?? 0) + taxCalculator.CalculateTax(baseSellingPrice ?? 0);
        }

        /// <summary>
        /// Works the other way round: tax is stripped from a tax-inclusive price through
        /// GetTaxExclusiveAmount, and a price that excludes tax comes back unchanged.
        /// </summary>
        private static decimal GetCurrentPriceTaxExclusive(int? soldItemId, bool? isInclusive,
            decimal? baseSellingPrice, double? taxRate, decimal? taxThreshold)
        {
            if (soldItemId == null)
                return 0;

            if (isInclusive == true)
            {
                var taxCalculator = new SimpleTaxCalculator(Convert.ToDecimal(taxRate) / 100, taxThreshold ?? 0);

                return taxCalculator.GetTaxExclusiveAmount(baseSellingPrice ?? 0);
            }
            return baseSellingPrice ?? 0;
        }

        /// <summary>
        /// Returns stock alerts for every item, including inactive ones.
        /// </summary>
        public IEnumerable<IStockAlertList> GetStockAlertData()
        {
            return GetStockAlertData(true);
        }

        /// <summary>
        /// Returns stock alerts only for items whose IsInactive is false.
        /// </summary>
        public IEnumerable<IStockAlertList> GetActiveStockAlertData()
        {
            return GetStockAlertData(false);
        }

        /// <summary>
        /// For an individual, Name A and Name2 B give "A, B", or just Name when Name2 is empty. For
        /// a company it returns CompanyName, and a null card gives null.
        /// </summary>
        private string GetSupplerName(PCard card)
        {
            if (card == null)
                return null;

            return card.IsIndividual ? (!String.IsNullOrEmpty(card.Name2) ? card.Name + ", " + card.Name2 : card.Name) : card.CompanyName;
        }

        /// <summary>
        /// Sums UnitCount per item, with null counted as 0, over lines of purchase orders with
        /// status 0. Lines without an item are dropped first, so ItemId.Value is always present,
        /// and the totals are in buying units.
        /// </summary>
        private Dictionary<int, decimal> GetOnOrderQuantity(IEFPresentationContext dataContext)
        {
            return dataContext.GetTable<PPurchaseOrderItemLine>()
                .Where(purchaseOrderLine => purchaseOrderLine.PurchaseOrder.Status == 0)
                .Where(purchaseOrderLine => purchaseOrderLine.ItemId != null)
                .GroupBy(purchaseOrderLine => purchaseOrderLine.ItemId, (itemId, x) => new
                {
                    ItemId = itemId,
                    Quantity = x.Sum(purchaseOrderLine => purchaseOrderLine.UnitCount ?? 0)
                })
                .ToDictionary(x => x.ItemId.Value, x => x.Quantity);
        }

        /// <summary>
        /// Groups lines of sale orders with status 0 the same way, giving committed counts in
        /// selling units.
        /// </summary>
        private Dictionary<int, decimal> GetCommittedQuantity(IEFPresentationContext dataContext)
        {
            return dataContext.GetTable<PSaleOrderItemLine>()
                .Where(saleOrderItemLine => saleOrderItemLine.SaleOrder.Status == 0)
                .Where(saleOrderItemLine => saleOrderItemLine.ItemId != null)
                .GroupBy(saleOrderItemLine => saleOrderItemLine.ItemId, (itemId, x) => new
                {
                    ItemId = itemId,
                    UnitCommitted = x.Sum(line => line.UnitCount)
                })
                .ToDictionary(x => x.ItemId.Value, x => x.UnitCommitted);
        }

        /// <summary>
        /// Open pool rows of type 2 add to Received and every other type adds to NonReceived. Each
        /// quantity is converted to decimal(31,6) inside the query, so the sums come back as
        /// decimal.
        /// </summary>
        private Dictionary<int, InventoryPoolQuantity> GetInventoryPoolQuantity(IEFPresentationContext dataContext)
        {
            return dataContext.GetTable<PInventoryPool>()
                .Where(pool => pool.IsClosed == false)
                .GroupBy(pool => pool.ItemId, (id, x) => new
                {
                    ItemId = id,
                    Received = x.Sum(pool => DbFunctions.ConvertToDecimal(pool.Type == 2 ? pool.Quantity : 0, 31, 6)),
                    NonReceived = x.Sum(pool => DbFunctions.ConvertToDecimal(pool.Type != 2 ? pool.Quantity : 0, 31, 6))
                })
                .ToDictionary(x => x.ItemId, x => new InventoryPoolQuantity { Received = x.Received, NonReceived = x.NonReceived });
        }

        public IEnumerable<IRptLocationsList> GetLocationsList()
        {
            using (var dataContext = CreateEFDataContext())
            {
                // ToList runs the query before the using block disposes the context.
                return dataContext.GetTable<PLocation>()
                    .Select(location => new { location, location.Address })
                    .Select(x => new Reports.Inventory.RptLocationsList(x.location)
                    {
                        Id = x.location.RecordID,
                        Address = x.Address.Street,
                        City = x.Address.City,
                        State = x.Address.State,
                        PostalCode = x.Address.PostalCode,
                        Country = x.Address.Country,
                        ContactName = x.Address.ContactName,
                        ContactPhone = x.Address.Phone01,
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Treats an end time of exactly 23:59:59 (milliseconds are ignored) as the end of its day.
        /// Such a time becomes 00:00:00 of the next day and sets isNextDay, while any other time
        /// passes through unchanged.
        /// </summary>
        internal void GetAlternateEndDate(DateTime date, out DateTime newDate, out bool isNextDay)
        {
            isNextDay = false;

            newDate = date;
            if (newDate.Hour == 23 && newDate.Minute == 59 && newDate.Second == 59)
            {
                isNextDay = true;
                newDate = newDate.Date.AddDays(1);
            }
        }

        /// <summary>
        /// Returns only the adjusted date and drops the next-day flag.
        /// </summary>
        internal DateTime GetAlternateEndDate(DateTime date)
        {
            DateTime res;
            bool isNextDay;
            GetAlternateEndDate(date, out res, out isNextDay);
            return res;
        }
    }
}
