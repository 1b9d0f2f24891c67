/*
 * Builds three flat export data sets from the company file context: budget amounts for each
 * account over a range of financial periods, payroll details for employee cards, and inventory
 * item rows. Each method queries the shared CompanyFileContext, filters in the query and projects
 * each record into an export detail type. The budget method also groups the budget rows by account
 * and spreads the amounts into twelve this-year columns and twelve next-year columns. The budget
 * and payroll methods return materialised lists, while the inventory method loads the items into a
 * list and returns a deferred projection over it.
 */
#nullable enable
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Core.ValidationFramework;
using VALNEVIK.Huxley.DataAccessLayer;
using VALNEVIK.Huxley.IAPI.Security;
using VALNEVIK.Huxley.Presentation;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities.Export;
using VALNEVIK.Huxley.Services.API.Diagnostics;
using VALNEVIK.Huxley.Services.Exceptions;
using VALNEVIK.Huxley.Services.ServiceData;
using VALNEVIK.Huxley.Utilities;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace VALNEVIK.Huxley.Services.Presentation.Services.Export
{
    /// <summary>
    /// PresentationExportRepository
    /// </summary>
    public partial class PresentationExportRepository : BasePresentationRepository
    {
        #region Accounts

        /// <summary>
        /// Returns one row per account, ordered by account number, with this-year amounts keyed by
        /// period number and next-year amounts keyed by calendar year and month. The this-year and
        /// next-year columns read from the same filtered rows.
        /// </summary>
        public IEnumerable<AccountBudgetDetails> GetAccountBudgetData(
        int? financialYear,
        int? fromMonth,
        int? fromYear,
        int? toMonth,
        int? toYear,
        string? accountNumberFrom,
        string? accountNumberTo,
        CancellationToken cancellationToken = default(CancellationToken))
        {
            // The from and to month and year values reach the period lookup here; afterwards only
            // fromYear and fromMonth filter the periods again.
            var financialYearperiodRecords = GetPFPeriods(
                this.CompanyFileContext,
                financialYear,
                fromMonth,
                fromYear,
                toMonth,
                toYear);
            // Copies the concurrency results gathered so far into ValidationResults. This method
            // opens no concurrency scope of its own.
            ValidationResults = this.ConcurrencyResults;
            // Sorts newest first, so index 0 is the latest period.
            var orderedPeriods = financialYearperiodRecords
                .OrderByDescending(x => x.Year)
                .ThenByDescending(x => x.Month)
                .ToList();
            // Index 1 is the second-latest period, so the query must return at least two periods
            // or this line throws ArgumentOutOfRangeException. It is the starting month for the
            // twelve next-year columns.
            var nextYear = orderedPeriods[1];
            // Keeps periods with a month above zero. When fromYear is given, it also drops periods
            // earlier than fromYear and fromMonth, with fromMonth defaulting to 1. For example,
            // with fromYear Y and fromMonth 7, period Y/6 is dropped, Y/7 is kept and Y-1/12 is
            // dropped.
            var financialYearPeriodNumbers = orderedPeriods
                .Where(b => b.Month > 0 && (!fromYear.HasValue ||
                !((b.Year < fromYear.Value) || (b.Year == fromYear.Value && b.Month < (fromMonth ?? 1)))))
                .Select(b => b.PeriodNumber).ToList();
            // Filters by account range only when both bounds are non-blank; otherwise every
            // account passes. string.CompareTo is culture-sensitive, so with the bounds "1-1000"
            // and "1-2000", "1-1500" is kept and "1-2500" is dropped.
            var results = GetAccountBudgets()
                .Where(b => financialYearPeriodNumbers
                            .Contains(b.PeriodNumber))
                .Where(b =>
                    string.IsNullOrWhiteSpace(accountNumberFrom) || string.IsNullOrWhiteSpace(accountNumberTo)
                        ? true
                        : b.AccountNumber.CompareTo(accountNumberFrom) >= 0 &&
                          b.AccountNumber.CompareTo(accountNumberTo) <= 0);

            // Groups by number, name and header flag together. The same number with a different
            // name or header flag therefore yields two rows. Each ThisYearPeriodN takes the first
            // row whose PeriodNumber is N, or 0 when there is none. Each NextYearPeriodN matches
            // the year and month of nextYear advanced by N-1 months through its AddMonths, so
            // NextYearPeriod1 is nextYear itself and NextYearPeriod12 is eleven months later.
            var toReturn = results
                            .GroupBy(b => new { b.AccountNumber, b.AccountName, b.IsHeader })
                            .OrderBy(b => b.Key.AccountNumber)
                            .Select(gab => new AccountBudgetDetails
                            {
                                AccountNumber = gab.Key.AccountNumber,
                                AccountName = gab.Key.AccountName,
                                IsHeader = gab.Key.IsHeader,
                                ThisYearPeriod1 = gab.FirstOrDefault(b => b.PeriodNumber == 1)?.Amount ?? 0M,
                                ThisYearPeriod2 = gab.FirstOrDefault(b => b.PeriodNumber == 2)?.Amount ?? 0M,
                                ThisYearPeriod3 = gab.FirstOrDefault(b => b.PeriodNumber == 3)?.Amount ?? 0M,
                                ThisYearPeriod4 = gab.FirstOrDefault(b => b.PeriodNumber == 4)?.Amount ?? 0M,
                                ThisYearPeriod5 = gab.FirstOrDefault(b => b.PeriodNumber == 5)?.Amount ?? 0M,
                                ThisYearPeriod6 = gab.FirstOrDefault(b => b.PeriodNumber == 6)?.Amount ?? 0M,
                                ThisYearPeriod7 = gab.FirstOrDefault(b => b.PeriodNumber == 7)?.Amount ?? 0M,
                                ThisYearPeriod8 = gab.FirstOrDefault(b => b.PeriodNumber == 8)?.Amount ?? 0M,
                                ThisYearPeriod9 = gab.FirstOrDefault(b => b.PeriodNumber == 9)?.Amount ?? 0M,
                                ThisYearPeriod10 = gab.FirstOrDefault(b => b.PeriodNumber == 10)?.Amount ?? 0M,
                                ThisYearPeriod11 = gab.FirstOrDefault(b => b.PeriodNumber == 11)?.Amount ?? 0M,
                                ThisYearPeriod12 = gab.FirstOrDefault(b => b.PeriodNumber == 12)?.Amount ?? 0M,
                                NextYearPeriod1 = gab.FirstOrDefault(b => b.Year == nextYear.Year && b.Month == nextYear.Month)?.Amount ?? 0M,
                                NextYearPeriod2 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(1).Year && b.Month == nextYear.AddMonths(1).Month)?.Amount ?? 0M,
                                NextYearPeriod3 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(2).Year && b.Month == nextYear.AddMonths(2).Month)?.Amount ?? 0M,
                                NextYearPeriod4 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(3).Year && b.Month == nextYear.AddMonths(3).Month)?.Amount ?? 0M,
                                NextYearPeriod5 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(4).Year && b.Month == nextYear.AddMonths(4).Month)?.Amount ?? 0M,
                                NextYearPeriod6 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(5).Year && b.Month == nextYear.AddMonths(5).Month)?.Amount ?? 0M,
                                NextYearPeriod7 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(6).Year && b.Month == nextYear.AddMonths(6).Month)?.Amount ?? 0M,
                                NextYearPeriod8 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(7).Year && b.Month == nextYear.AddMonths(7).Month)?.Amount ?? 0M,
                                NextYearPeriod9 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(8).Year && b.Month == nextYear.AddMonths(8).Month)?.Amount ?? 0M,
                                NextYearPeriod10 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(9).Year && b.Month == nextYear.AddMonths(9).Month)?.Amount ?? 0M,
                                NextYearPeriod11 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(10).Year && b.Month == nextYear.AddMonths(10).Month)?.Amount ?? 0M,
                                NextYearPeriod12 = gab.FirstOrDefault(b => b.Year == nextYear.AddMonths(11).Year && b.Month == nextYear.AddMonths(11).Month)?.Amount ?? 0M,
                            }).ToList();

            return toReturn;
        }

        #endregion

        #region Employee Payroll

        /// <summary>
        /// Returns payroll details for cards that are not customers, archived or hidden. The date
        /// bounds apply to the payroll start date, and a card with no start date passes both
        /// bounds. For example, with dateFrom set and a card whose StartDate is null, the card is
        /// still included.
        /// </summary>
        public IEnumerable<EmployeePayrollDetails> GetEmployeePayrollData(DateTime? dateFrom, DateTime? dateTo, CancellationToken cancellationToken = default(CancellationToken))
        {
            // Flags are exported in mixed forms: IsActive and IsSuperannuationEligible as 1 or 0,
            // SplitPayment as the char 'Y' or 'N', and IsPensioner as the string "1" or "0". A
            // missing ModifiedDate and missing custom lists become empty strings.
            var toReturn = this.CompanyFileContext.PCards.Include(c => c.CardPayroll)
                                .Where(b => b.IsCustomer == false &&
                                (!dateFrom.HasValue || b.CardPayroll.StartDate.HasValue == false || b.CardPayroll.StartDate >= dateFrom) &&
                                (!dateTo.HasValue || b.CardPayroll.StartDate.HasValue == false || b.CardPayroll.StartDate <= dateTo) &&
                                b.IsArchived == false && b.IsHidden == false)
                                .Select(c => new EmployeePayrollDetails
                                {
                                    CardId = c.ID,
                                    CardRecordId = c.CardRecordID,
                                    Name = c.Name,
                                    IsActive = c.IsActive ? 1 : 0,
                                    BaseWageRate = c.CardPayroll.HourlyBillingRate,
                                    OvertimeWageRate = c.CardPayroll.OvertimeRate,
                                    DefaultHours = c.CardPayroll.DefaultHoursPerPeriod,
                                    WorkStateSubdivision = c.CardPayroll.WorkState,
                                    LastModifiedDateTime = c.CardPayroll.ModifiedDate.HasValue ? c.CardPayroll.ModifiedDate.ToString() : "",
                                    CustomList1Data = c.CardPayroll.CustomList1 ?? "",
                                    CustomList2Data = c.CardPayroll.CustomList2 ?? "",
                                    CustomList3Data = c.CardPayroll.CustomList3 ?? "",
                                    IsSuperannuationEligible = c.CardPayroll.IsSuperannuationEligible ? 1 : 0,
                                    TaxFileNumber = c.CardPayroll.PayeeTaxId,
                                    TaxFileNumberExemption = (int)c.CardPayroll.TaxFileValidity,
                                    SplitPayment = c.CardPayroll.SplitPayment ? 'Y' : 'N',
                                    IsPensioner = c.CardPayroll.IsPensioner ? "1" : "0"
                                }).ToList();

            // The wages and salaries system account is looked up once and shared by every row.
            var wageAccounts = this.CompanyFileContext.GetSystemAccount(SystemAccount.WagesandSalaries);

            // ToList above is needed both for List.ForEach and so that GetAccountIdentifier runs
            // in memory once per row.
            toReturn.ForEach(c =>
            {
                // Every row gets an account built from the same system account, or null when that
                // system account has no PfAccount.
                c.WageAccount = wageAccounts.PfAccount != null ? new ExportAccountDetails()
                {
                    AccountName = wageAccounts.PfAccount.Name,
                    AccountNumber = GetAccountIdentifier(this.CompanyFileContext, wageAccounts.PfAccount, true)
                } : null;
            });

            return toReturn;
        }

        #endregion

        #region Events

        /// <summary>
        /// Returns one row per active item that is sellable, trackable or has at least one
        /// inventory event detail. The result is a deferred Select over an already loaded list, so
        /// the projection runs again on each enumeration.
        /// </summary>
        public IEnumerable<EventDetails> GetInventorySaleData(DateTime? dateFrom, DateTime? dateTo,
            CancellationToken cancellationToken =
                default(CancellationToken))
        {
            // Only sales invoice rows export an AverageCost; other event types export null.
            var costed = (int)BusinessEventType.OESalesInvoice;
            // Sales invoices, credits, deposits, refunds and their payments export a
            // PerUnitSalePrice; other event types export null.
            var priced = new[] { (int)BusinessEventType.OESalesInvoice, (int)BusinessEventType.OESalesInvoicePayment, (int)BusinessEventType.OESalesCredit, (int)BusinessEventType.OESalesCreditPayment, (int)BusinessEventType.OESalesDeposit, (int)BusinessEventType.OESalesRefund };
            
            // The ToList pulls items into memory before GetDateStringFormat runs. PerUnitSalePrice
            // divides AmountExclusive by UnitCount, using 1 when UnitCount is 0: 100 over 4 units
            // gives 25, and 100 over 0 units gives 100. IsStockItem copies IsTrackable. A tax code
            // of 0, null or TaxCodeNone exports "None", and any other code exports "Some".
            // IsSupplier and IsCustomer are "Y" only when a linked card exists and its flag is
            // true. Several history counts are sums of two columns.
            return this.CompanyFileContext.PActiveItems.Include(i => i.CardLinkedItem)
                       .Where(i => i.IsSellable == true
                         || i.IsTrackable == true
                         || i.InventoryEventDetailCount > 0)
                      .ToList()
                      .Select(i => new EventDetails
                      {
                          EventId = i.ID,
                          ItemName = i.Name,
                          ItemNumber = i.Number,
                          CreationDate = GetDateStringFormat(i.CreatedDate, i.CreatedTime),
                          LatestActivity = GetDateStringFormat(i.UpdatedDate, i.UpdatedTime),
                          IsSellable = i.IsSellable ? 1 : 0,
                          IsTrackable = i.IsTrackable ? 1 : 0,
                          IsStockItem = i.IsTrackable ? 1 : 0,
                          IsTaxInclusive = i.IsTaxInclusive ? 1 : 0,
                          QuantityInStock = i.UnitCount,
                          QuantityOnOrder = i.UnitsOnOrder,
                          QuantityCommitted = i.UnitsCommitted,
                          PerUnitSalePrice = priced.Contains(i.BusinessEventType) ? i.AmountExclusive / (i.UnitCount != 0 ? i.UnitCount : 1) : default(decimal?),
                          AverageCost = costed == i.BusinessEventType ? i.ItemAverageCost : default(decimal?),
                          ItemDescription = i.Memo.Trim(),
                          SellingPrice = i.NonStockItemSalesPrice,
                          BuyingPrice = i.NonStockItemBuyPrice,
                          SalesTax = i.SellingDetailsTaxCodeID == 0 || i.SellingDetailsTaxCodeID == null || i.SellingDetailsTaxCodeID == (int)TaxCodeType.TaxCodeNone ? "None" : "Some",
                          PurchaseTax = i.BuyingDetailsTaxCodeID == 0 || i.BuyingDetailsTaxCodeID == null || i.BuyingDetailsTaxCodeID == (int)TaxCodeType.TaxCodeNone ? "None" : "Some",
                          BuyingUOM = i.BuyingUnit,
                          SellingUOM = i.SellingUnit,
                          Manufacturer = i.Supplier,
                          IsSupplier = i.CardLinkedItem != null && i.CardLinkedItem.IsSupplier.HasValue ? i.CardLinkedItem.IsSupplier.Value ? "Y" : "N" : "N",
                          IsCustomer = i.CardLinkedItem != null && i.CardLinkedItem.IsCustomer.HasValue ? i.CardLinkedItem.IsCustomer.Value ? "Y" : "N" : "N",
                          SupplierId = (i.CardLinkedItem != null) ? i.CardLinkedItem.CardRecordID : default(int?),
                          NonStockPurchaseCount = i.NonStockSalesHistoryCount + i.NonStockBuyReOrderHistoryCount,
                          NonStockSalesCount = i.NonStockSalesHistoryCount,
                          EventHistoryCount = i.EventHistoryHistoryCount + i.EventHistoryCount,
                          NonStockReorderHistoryCount = i.NonStockBuyReOrderHistoryCount,
                          InventoryEventHistoryCount = i.InventoryEventHistoryCount + i.InventoryEventHistoryCount1,
                          InventoryEventDetailCount = i.InventoryEventDetailCount,
                          ItemCommittedHistoryDetailCount = i.ItemCommittedHistoryDetail,
                          ItemOnOrderHistoryDetailCount = i.ItemOnOrderHistoryDetail,
                          LastSaleDate = i.LastSaleDate,
                          LastSaleTime = i.LastSaleTime,
                          LastSalePrice = i.LastSalePrice,
                          LastSaleEventNumber = i.LastSaleEventNumber,
                          LastSaleEventId = i.LastSaleEventNumber,
                          LastSaleCardRecordId = i.LastSaleCardRecordId,
                          LastReorderDate = i.LastReorderDate,
                          LastReorderTime = i.LastReorderTime,
                          LastReorderPrice = i.LastReorderPrice,
                          LastReorderEventNumber = i.LastReorderEventNumber,
                          LastReorderEventId = i.LastReorderEventNumber,
                          LastReorderCardRecordId = i.LastReorderCardRecordId,
                          LastPurchaseDate = i.LastPurchaseDate,
                          LastPurchaseTime = i.LastPurchaseTime,
                          LastPurchasePrice = i.LastPurchasePrice,
                          LastPurchaseEventNumber = i.LastPurchaseEventNumber,
                          LastPurchaseEventId = i.LastPurchaseEventNumber,
                          LastPurchaseCardRecordId = i.LastPurchaseCardRecordId,
                          LastInventoryEventDate = i.LastInventoryEventDate,
                          LastInventoryEventTime = i.LastInventoryEventTime,
                          LastInventoryUnitCost = i.LastInventoryUnitCost,
                          LastInventoryEventNumber = i.InventoryEventHistoryNumber1,
                          LastInventoryEventId = i.InventoryEventHistoryRecordID1
                      });
        }
        #endregion
    }
}
