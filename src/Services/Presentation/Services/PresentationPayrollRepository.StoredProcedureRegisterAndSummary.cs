/*
 * Builds payroll register and payroll summary report rows for one card in a company, and wraps
 * them in paged, filterable ItemSet2 sets. The register path works out four consecutive quarterly
 * pay period ids from the requested dates and the company calendar. It runs the register stored
 * procedure once per quarter and, when the card's entitlements are not migrated, adds rows from a
 * raw SQL query mapped through Entity Framework. The combined rows are then grouped by Id and
 * RecordID into one RptRegisterDetail each. The summary path runs the summary stored procedure
 * without a pay period, sums activity and adjustment per register id and moves category type 4
 * rows to the front. Each ItemSet2 method first calls its list builder, then attaches key, UID,
 * filter and paging settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Huxley.BusinessLayer.Payroll.Report;
using Huxley.DataAccessLayer.Common;
using Huxley.DataAccessLayer.Helpers;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Card.Simple;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Cards;
using VALNEVIK.Huxley.Services.Presentation.Payroll;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using Microsoft.EntityFrameworkCore;
using PayrollEntitiesEF = VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Services.Presentation.Entilements.Usage;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// a conscience switch to PF and EF dependant
    /// </summary>
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Returns one row per distinct (Id, RecordID) pair taken from the four quarterly stored
        /// procedure results together with, for unmigrated cards, the Entity Framework rows. Only
        /// identity, employee and category fields come from the source rows; every period amount
        /// and hours field of the returned rows is null.
        /// </summary>
        public List<RptRegisterDetail> GetRegisterDetails(int CompanyId, int SelectedCardId, List <int> EntitlementIdList, DateTime FromDate, DateTime ToDate, bool HideBlank)
        {
            // Both branches of the migration check below assign this list, so the Concat further
            // down never receives null.
            List<RptRegisterDetail> ResultsFromEF = null;

            // The card service fetches the card, whose Id is passed to every query below, and it
            // also reads the company calendar settings.
            ComCardService obj_ComCardService = new ComCardService();
            var SelectedCard = obj_ComCardService.GetCard(CompanyId, SelectedCardId);
            ComEntitlementsUsageService obj_ComEntitlementsUsageService = new ComEntitlementsUsageService();

            // Both values are overwritten through the out parameters of GetCompanyCalendarSettings
            // before any use.
            int CompanyDayStartOnFriday = 0;
            int CompanyDayEndsOnTuesday = 0;

            obj_ComCardService.GetCompanyCalendarSettings(CompanyId, out CompanyDayStartOnFriday, out CompanyDayEndsOnTuesday);

            // The fiscal quarter number of FromDate, which CreateKey turns into the base for the
            // first quarter's pay period id below.
            int Qtr1payPeriodID = Huxley.Utilities.Base.DateTimeHelper.GetFiscalQuarterFromDate(FromDate);

            int year, StartWeek, Qtr2StartWeek, Qtr3StartWeek, Qtr4StartWeek, StartDate, EndDate;

            // Works out the fiscal year from FromDate and ToDate using the company's start and end
            // day settings; the year is what CreateKey receives below.
            Huxley.Utilities.Base.DateTimeHelper.GetFiscalQuarterInfo(FromDate, ToDate, CompanyDayStartOnFriday, CompanyDayEndsOnTuesday, out year, out StartWeek, out Qtr2StartWeek, out Qtr3StartWeek, out Qtr4StartWeek, out StartDate, out EndDate);

            // Only the first quarter's id is rebuilt from the fiscal year through CreateKey and
            // then reduced by one. The other three then follow it as consecutive keyed ids.
            Qtr1payPeriodID = Utilities.Entitlements.EntitlementPayrollUtilities.CreateKey(year, Qtr1payPeriodID) - 1;
            int Qtr2payPeriodID = Qtr1payPeriodID + 1;
            int Qtr3payPeriodID = Qtr2payPeriodID + 1;
            int Qtr4payPeriodID = Qtr3payPeriodID + 1;

            // A migrated card skips the raw SQL query entirely, so its register comes only from
            // the four stored procedure calls.
            bool blnMigrated = obj_ComEntitlementsUsageService.IsEntitlementMigrated(CompanyId, SelectedCardId);

            if (!blnMigrated)
            {
                // The builder receives company, entitlement list, card, the four pay period ids
                // and the category criteria before Build is called, and Query is read only after
                // Build for the Register query type.
                PayrollInitialQueryBuilder sqlBuilder = new PayrollInitialQueryBuilder();
                sqlBuilder.SetCompany(CompanyId);
                sqlBuilder.SetEntitlementIDList(EntitlementIdList);
                sqlBuilder.SetCard(CompanyId, SelectedCard.Id);
                sqlBuilder.SetPayPeriods(Qtr1payPeriodID, Qtr2payPeriodID, Qtr3payPeriodID, Qtr4payPeriodID);

                Dictionary<int, List<Tuple<int, int>>> DictPayrollCategoriesInQuarter;
                Dictionary<int, List<int>> DictPayrollCategories;
                // The criteria helper returns the where text and two category dictionaries, and
                // all three are handed together to SetPayrollCategoriesForQuarters.
                var where = PayrollInitialQueryCriteriaHelper.Instance.GetPayrollRegisterCriteria(CompanyId, SelectedCard.Id, out DictPayrollCategoriesInQuarter, out DictPayrollCategories);
                sqlBuilder.SetPayrollCategoriesForQuarters(DictPayrollCategoriesInQuarter, DictPayrollCategories, where);

                sqlBuilder.Build(PayrollInitialQueryType.Register);
                var Query = sqlBuilder.Query;

                // The built SQL string is run through Entity Framework and mapped to register rows
                // by GetResultsFromEntityFramework.
                ResultsFromEF = this.GetResultsFromEntityFramework(Query);
            }
            else
            {
                // An empty list lets a migrated card go through the same concatenation and
                // grouping as an unmigrated one.
                ResultsFromEF = new List<RptRegisterDetail>();
            }

            // Only the first quarter's call passes true, which reaches the procedure as @pQTR1 =
            // 1; the other three send 0.
            var r1 = GetPayrollRegisterResults(CompanyId, SelectedCard.Id, Qtr1payPeriodID, true);
            var r2 = GetPayrollRegisterResults(CompanyId, SelectedCard.Id, Qtr2payPeriodID, false);
            var r3 = GetPayrollRegisterResults(CompanyId, SelectedCard.Id, Qtr3payPeriodID, false);
            var r4 = GetPayrollRegisterResults(CompanyId, SelectedCard.Id, Qtr4payPeriodID, false);
            // Concat keeps quarter order from r1 to r4, and a pair present in several quarters
            // stays duplicated until the grouping below.
            var conversionresults =  r1.Concat(r2).Concat(r3).Concat(r4).ToList();


            // For example, rows keyed (Id 7, RecordID 12) from quarter 1, quarter 3 and the Entity
            // Framework list collapse into one row. Its employee and category text come from the
            // quarter 1 row, because the stored procedure rows are concatenated ahead of the
            // Entity Framework rows.
            var q4 = conversionresults.Concat(ResultsFromEF).ToList().GroupBy(n => new { n.Id, n.RecordID}).Select(q => new VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll.RptRegisterDetail
            {

                Employee = q.First().Employee,
                Id = q.Key.Id,
                PayrollCategory = new VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll.RptPayrollCategory(
                    q.Key.RecordID,
                    q.First().CategoryTypeId,
                    q.First().Description,
                    q.First().CategoryTypeDescription,
                    q.First().WageType,
                    q.First().UID),

                Period1Amount = new decimal?(),
                Period1Hours = new decimal?(),

                Period2Amount = new decimal?(),
                Period2Hours = new decimal?(),

                Period3Amount = new decimal?(),
                Period3Hours = new decimal?(),

                Period4Amount = new decimal?(),
                Period4Hours = new decimal?(),
            }).ToList();
            return q4;
           
        }

        /// <summary>
        /// upgraded service for a Payroll Summary.
        /// </summary>
        /// <param name="CompanyId"></param>
        /// <param name="SelectedCardId"></param>
        /// <param name="EntitlementIdList"></param>
        /// <param name="FromDate1"></param>
        /// <param name="ToDate1"></param>
        /// <param name="HideBlank"></param>
        /// <param name="lastPayItemId"></param>
        /// <returns></returns>
        public ItemSet2<RptRegisterDetail> GetRegisterDetails(int CompanyId, int agentCategory, bool onlyWithAdjustmentOrActivity, int SelectedCardId, List<int> EntitlementIdList, DateTime FromDate1, DateTime ToDate1, bool HideBlank, int firstPayItemIdForPageNo, int? lastPayItemId, FilterDefinList filters, List<RptPayrollCategory> categories, short step)
        {
            // Reuses the list overload, so the quarterly queries run on every page request; the
            // paging arguments only shape the ItemSet2 settings.
            var payrollDetails = GetRegisterDetails(CompanyId, SelectedCardId, EntitlementIdList, FromDate1, ToDate1, HideBlank);

            // Keeps a row when at least one of its eight period hours or amount fields is not
            // equal to zero.
            if (HideBlank)
                payrollDetails = payrollDetails.Where(x => x.Period1Hours != 0 || x.Period1Amount != 0 || x.Period2Hours != 0 || x.Period2Amount != 0
                    || x.Period3Hours != 0 || x.Period3Amount != 0 || x.Period4Hours != 0 || x.Period4Amount != 0 ).ToList();

            // Rows with a category id of zero or below stay in AllItems but are left out of the
            // selectable set; the interface cast gives the sequence the element type that the
            // Filter call below works on.
            var registerDetails = payrollDetails.Where(l => l.PayrollCategory.Id > 0) as IEnumerable<IRptRegisterDetail>;

            // SelectedItems is narrowed to rows whose category id appears in categories, so
            // categories with ids 3 and 5 select only rows of those two categories. Keys are the
            // category id as text, which means rows of different employees in the same category
            // share a key. StepSize is fixed at 10.
            var itemSet = new ItemSet2<RptRegisterDetail>()
            {
                AllItems = payrollDetails,
                SelectedItems = registerDetails.Filter(l => categories.Any(c => c.Id == l.PayrollCategory.Id)),
                FilterDefinFor = (l, prop) => l.GetDefaultFilterDefin(prop),
                ItemKeyFor = (l) => l.PayrollCategory.Id.ToString(),
                ItemUIDFor = (l) => l.PayrollCategory.UID,
                StepSize = 10,
                Filters = filters,
                FirstPayItemIdForPageNo = firstPayItemIdForPageNo,
                LastPayItemId = lastPayItemId,
                Step = step,
                FromDate = FromDate1,
                ToDate = ToDate1
            };
            // The default filter repeats the positive category id rule used for the selectable
            // set.
            itemSet.HasDefaultFilter = true;
            itemSet.DefaultFilterFor = (l) => l.PayrollCategory.Id > 0;

            return itemSet;
        }

        /// <summary>
        /// Runs the register stored procedure for one pay period and returns one RptRegisterDetail
        /// per (Id, RecordID) group of RptCardSummary wrappers. All eight period fields of each
        /// returned row are zero.
        /// </summary>
        public List<RptRegisterDetail> GetPayrollRegisterResults(int CompanyId, int SelectedCardId, int payPeriodid, bool ForQtr1)
        {
            GenRptPayrollRegisterWorker Obj = new GenRptPayrollRegisterWorker();
            Dictionary<string, object> parameterList = new Dictionary<string, object>();

            parameterList.Add("@pCompanyID", CompanyId);
            parameterList.Add("@pEmployeeID", SelectedCardId);
            parameterList.Add("@pPayPeriodID", payPeriodid);
            // The quarter flag is sent as the integer 1 or 0 rather than as a bool.
            parameterList.Add("@pQTR1", ForQtr1 == true ? 1 : 0);

            // Only the first table of the returned DataSet is mapped into RptRegisterDetail rows.
            DataSet ds = Obj.ExecuteRegisterStoredProcedure(parameterList);
            var lstRptRegisterDetails = VALNEVIK.AccountRight.Framework.Data.SqlDataMapper.MapToList<RptRegisterDetail>(ds.Tables[0]);

            // Each mapped row is copied into a CardSummaryImpl wrapped in RptCardSummary. Only
            // employee, Id and category fields are copied, so amounts and hours returned by the
            // procedure do not reach the result.
            var q1 = lstRptRegisterDetails.Select(q2 => new VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards.RptCardSummary(new CardSummaryImpl
            {
                Employee = q2.Employee,
                Id = q2.Id,
                PayrollCategoryID = q2.PayrollCategory.Id,
                CategoryTypeId = q2.PayrollCategory.CategoryTypeId,
                Description = q2.PayrollCategory.Description,
                CategoryTypeDescription = q2.PayrollCategory.CategoryTypeDescription,
                WageType = q2.PayrollCategory.WageType,
                UID = q2.PayrollCategory.UID
            })).ToList();

            // Employee and category fields of each output row come from the first row in its
            // group.
            var q3 = q1.GroupBy(n => new { n.Id, n.RecordID }).Select(q => new VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll.RptRegisterDetail
            {
                Employee = q.First().Employee,
                Id = q.Key.Id,
                PayrollCategory = new VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll.RptPayrollCategory(
                    q.Key.RecordID,
                    q.First().CategoryTypeId,
                    q.First().Description,
                    q.First().CategoryTypeDescription,
                    q.First().WageType,
                    q.First().UID),

                Period1Amount = 0,
                Period1Hours = 0,
                
                Period2Amount = 0,
                Period2Hours = 0,
                
                Period3Amount = 0,
                Period3Hours = 0,
                
                Period4Amount = 0,
                Period4Hours = 0,
            }).ToList();

            return q3;
        }

        /// <summary>
        /// Gets the summary by grouping the childs at card level.
        /// includes reordering as the presentations card type order is off
        /// </summary>
        /// <param name="CompanyId"></param>
        /// <param name="SelectedCardId"></param>
        /// <returns></returns>
        public List<RptPayrollSummaryDetail> GetPayrollSummary(int CompanyId, int SelectedCardId)
        {
            // Runs the summary stored procedure for one card and merges its rows per register id.
            GenRptPayrollSummaryWorker Obj_GenRptPayrollSummaryWorker = new GenRptPayrollSummaryWorker();

            Dictionary<string, object> parameterList = new Dictionary<string, object>();

            parameterList.Add("@pCompanyID", CompanyId);
            parameterList.Add("@pEmployeeID", SelectedCardId);
            // DBNull.Value sends a SQL NULL pay period, so the call is not tied to a single
            // period.
            parameterList.Add("@pPayPeriodID", DBNull.Value);

            DataSet dsData = Obj_GenRptPayrollSummaryWorker.ExecuteSummaryStoredProcedure(parameterList);

            var lstRptPayrollSummaryDetails = VALNEVIK.AccountRight.Framework.Data.SqlDataMapper.MapToList<RptPayrollSummaryDetail>(dsData.Tables[0]);
            // Rows sharing EmployeePayrollCategoryRegistersId merge: Activity and Adjustment are
            // summed, and the other fields come from the first row. For example, activities 5 and
            // -2 with adjustments 0 and 1 become activity 3 and adjustment 1, with the first row's
            // opening balance. OrderByDescending on the bool puts type 4 rows first, and because
            // the sort is stable the remaining rows keep their grouping order.
            var finalResults = lstRptPayrollSummaryDetails.GroupBy(n => new { n.EmployeePayrollCategoryRegistersId }).Select(q => new VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll.RptPayrollSummaryDetail
            {
                EmployeePayrollCategoryRegistersId = q.Key.EmployeePayrollCategoryRegistersId,
                Activity = q.Sum(g => g.Activity),
                Adjustment = q.Sum(g => g.Adjustment),
                PayrollCategory = q.First().PayrollCategory,
                PayrolCategoryTypeId = q.First().PayrolCategoryTypeId,
                Id = q.First().Id,
                OpeningBalance = q.First().OpeningBalance



            }).OrderByDescending(x => x.PayrolCategoryTypeId == 4).ToList();         

            return finalResults;
           
        }

        /// <summary>
        /// upgraded and legacy payroll summary arrangement
        /// </summary>
        /// <param name="CompanyId"></param>
        /// <param name="SelectedCardId"></param>
        /// <param name="firstPayItemIdForPageNo"></param>
        /// <param name="lastPayItemId"></param>
        /// <param name="filters"></param>
        /// <param name="categories"></param>
        /// <param name="step"></param>
        /// <returns></returns>
        public ItemSet2<RptPayrollSummaryDetail> GetPayrollSummaryNewLogic(int CompanyId, int SelectedCardId, 
                                                                            int firstPayItemIdForPageNo,int? lastPayItemId, FilterDefinList filters, List<RptPayrollCategory> categories, 
                                                                            short step, bool onlyUnTaggedItems)
        {
            // All summary rows come from GetPayrollSummary; the paging and filter arguments only
            // affect the ItemSet2 below.
            var payrollDetails = GetPayrollSummary(CompanyId, SelectedCardId);


            // Maps a property name to its value type for filtering. Enum.Parse throws
            // ArgumentException for a name that is not a RPTPayrollSummaryPropName member.
            // OpeningBalance, Activity and Adjustment map to Number, and any other member maps to
            // Text.
            TypeDefinFor typeDefin =(propertyName) => {

                switch ((RPTPayrollSummaryPropName)Enum.Parse(typeof(RPTPayrollSummaryPropName), propertyName))
                {
                    case RPTPayrollSummaryPropName.OpeningBalance:
                    case RPTPayrollSummaryPropName.Activity:
                        return ValueType.Number;
                    case RPTPayrollSummaryPropName.Adjustment:
                        return ValueType.Number;
                    default:
                        return ValueType.Text;
                }};

            // A row is selectable when its opening balance is positive or its activity or
            // adjustment is non-zero. For example, opening 0, activity 0 and adjustment 4 is
            // selected, while opening -3 with zero activity and adjustment is not.
            var setPayrollSummaryItems = payrollDetails.Where(l => l.OpeningBalance > 0 || l.Activity != 0 || l.Adjustment != 0) as IEnumerable<IRptPayrollSummaryDetail>;

            // SelectedItems is further narrowed to the given categories. OnlyUntaggedItems is set
            // here, and unlike the register set no From and To dates are passed.
            var itemSet = new ItemSet2<RptPayrollSummaryDetail>()
            {
                AllItems = payrollDetails,
                SelectedItems = setPayrollSummaryItems.Filter(l => categories.Any(c => c.Id == l.PayrollCategory.Id)),
                FilterDefinFor = (l,prop)=>l.GetDefaultFilterDefin(prop),
                TypeDefinFor = typeDefin,
                ItemKeyFor = (l) => l.PayrollCategory.Id.ToString(),
                ItemUIDFor = (l) => l.PayrollCategory.UID,
                StepSize = 10,
                Filters = filters,
                FirstPayItemIdForPageNo = firstPayItemIdForPageNo,
                LastPayItemId = lastPayItemId,
                OnlyUntaggedItems = onlyUnTaggedItems,
                Step = step

            };

            itemSet.HasDefaultFilter = true;
            // The default filter accepts a non-zero opening balance, a non-zero activity or a
            // positive adjustment. So opening -3 with nothing else passes here, and an adjustment
            // of -4 alone does not.
            itemSet.DefaultFilterFor = (l) => l.OpeningBalance!=0 || l.Activity!=0 || l.Adjustment>0;         
            return itemSet;
        }
        /// <summary>
        /// legacy code mapping, checks for lack data for closed year regisers in the presentation versions
        /// </summary>
        /// <param name="Query"></param>
        /// <returns></returns>
        public List<RptRegisterDetail> GetResultsFromEntityFramework(string Query)
        {
            // Each call builds its own SQL Server context from the connection string given in this
            // method.
            var optionsBuilder = new DbContextOptionsBuilder<AccountRightLiveDataSourceContext>();
            optionsBuilder.UseSqlServer(@"Data Source=dbserver.example\SQLINSTANCE;Initial Catalog=COMPANY_FILE_00000000-0000-0000-0000-000000000000;Integrated Security=True");
            var context = new AccountRightLiveDataSourceContext(optionsBuilder.Options);
            DbSet<PFEmployeePayrollDetails> PayrollDetails = context.Set<PFEmployeePayrollDetails>();
            // FromSqlRaw uses Query as the source of the detail rows, and the joins below compose
            // onto it, so the query's columns must map to PFEmployeePayrollDetails.
            IQueryable<PFEmployeePayrollDetails> qPayrollDetails = PayrollDetails.FromSqlRaw(Query);

            DbSet<PFPayrollCategory> PayrollCategory = context.Set<PFPayrollCategory>();
            IQueryable<PFPayrollCategory> qPayrollCategory = PayrollCategory.AsQueryable<PFPayrollCategory>();

            DbSet<PFEvent> PFEvent  = context.Set<PFEvent>();
            IQueryable<PFEvent> qPFEvent = PFEvent.AsQueryable<PFEvent>();

            DbSet<PFCard> PFCard = context.Set<PFCard>();
            IQueryable<PFCard> qPFCard = PFCard.AsQueryable<PFCard>();

            // The inner joins drop detail rows that have no matching category, event or card.
            // Employee is first and last name joined by a space, and ToList runs the query once so
            // that every later step works in memory.
            var q4 = (from PD in qPayrollDetails
                      join PC in qPayrollCategory on PD.PayrollCategoryId equals PC.Id
                      join E in qPFEvent on PD.EventId equals E.Id
                      join C in qPFCard on PD.EmployeeId equals C.Id
                      select new { Id = E.Id, RecordID = PC.Id, Employee = C.FirstName + " " + C.LastName, Description = PC.Name, CategoryTypeId = PC.Type, CategoryTypeDescription = PC.PayrollReportGroup, WageType = PC.PayWageType, UID = PC.Uid, EmployeeId = PD.EmployeeId, PayrollCategoryId = PD.PayrollCategoryId, Amount = PD.Amount, Hours = PD.Hours, Date = PD.Date, PayItemId = PD.PayItemId, PayrollCategory = PC, EntitlementId = PD.EntitlementId, EventId = E.Id}).ToList();

            // Type 4 category rows are grouped by event and category.
            var HoursLogged = q4.Where(ac => ac.PayrollCategory.Type == 4);
            var HoursLoggedGrouped = HoursLogged.GroupBy(q2 => new { EventId = q2.EventId, PayrollCategoryId = q2.PayrollCategoryId }).ToList();
            var list = q4.Where(x => x.EntitlementId != null).ToList();
            List<PFEmployeePayrollDetails> NonHoursLogged = new List<PFEmployeePayrollDetails>();
            // Each event and category group becomes one detail with Amount 0 and summed Hours; for
            // example, 2.5 and 1.5 hours on the same event and category give one entry of 4 hours.
            // The other fields come from the group's first row.
            foreach (var item in HoursLoggedGrouped)
            {                
                decimal? SumHours = item.Sum(g => g.Hours);
                NonHoursLogged.Add(new PFEmployeePayrollDetails {EmployeeId = item.First().EmployeeId, PayrollCategoryId = item.First().PayrollCategoryId, PayrollCategory = item.First().PayrollCategory, Amount = 0, Hours = SumHours, Date = item.First().Date, PayItemId = item.First().PayItemId });                
            }

            // The same type 4 rows are grouped again, this time by employee and category, summing
            // both Amount and Hours; for example, two events of 3 hours each for one employee and
            // category give 6 hours.
            var GroupedByCategoryType = q4.Where(x => x.PayrollCategory.Type == 4).GroupBy(q2 => new { EmployeeId = q2.EmployeeId, PayrollCategoryId = q2.PayrollCategoryId }).Select(q3 => new PFEmployeePayrollDetails { EmployeeId = q3.Key.EmployeeId, PayrollCategoryId = q3.Key.PayrollCategoryId, PayrollCategory = q3.First().PayrollCategory, Amount = q3.Sum(g => g.Amount), Hours = q3.Sum(g => g.Hours), Date = q3.First().Date, PayItemId = q3.First().PayItemId }).ToList();
            // Union removes entries that PFEmployeePayrollDetails equality treats as duplicates.
            var Union = NonHoursLogged.Union(GroupedByCategoryType);

            // Keeps a q4 row when some union entry differs from it in both employee and category,
            // then groups by employee and category. For example, if the union holds only (employee
            // 1, category 9), row (2, 5) is kept and row (1, 5) is not.
            var MissingResults = q4.Where(x => Union.Any(k => k.EmployeeId != x.EmployeeId && k.PayrollCategoryId != x.PayrollCategoryId)).GroupBy(q2 => new { EmployeeId = q2.EmployeeId, PayrollCategoryId = q2.PayrollCategoryId });
            var FinalData = MissingResults.Select(q3 => new { EmployeeId = q3.Key.EmployeeId, PayrollCategoryId = q3.Key.PayrollCategoryId, Amount = q3.Sum(g => g.Amount), Hours = q3.Sum(g => g.Hours), Date = q3.First().Date, PayItemId = q3.First().PayItemId });
            // Rows without an entitlement id are the ones matched against the grouped totals.
            var FindRecords = q4.Where(x => x.EntitlementId == null);

            // Joins those rows to the grouped totals on employee and category, then builds one
            // detail per pair with zero amount and hours. Its new PFPayrollCategory carries only
            // the type and report group of the first joined row.
            var ddd = FindRecords.Join(FinalData, x => new { EmployeeId = x.EmployeeId, PayrollCategoryId = x.PayrollCategoryId },
                                        y => new { EmployeeId = y.EmployeeId, PayrollCategoryId = y.PayrollCategoryId },
                                        (x, y) => new { x.Id, x.RecordID, x.Employee, x.Description, x.CategoryTypeId, x.CategoryTypeDescription, x.WageType, x.UID, x.EmployeeId, x.PayrollCategoryId, x.Amount, x.Hours, x.Date, x.PayItemId, x.PayrollCategory, x.EntitlementId, x.EventId })
                                        .GroupBy(q2 => new { EmployeeId = q2.EmployeeId, PayrollCategoryId = q2.PayrollCategoryId })
                                        .Select(q3 => new PFEmployeePayrollDetails
                                        {
                                            PayrollCategory = new PFPayrollCategory { PayrollReportGroup = q3.First().CategoryTypeDescription, Type = q3.First().CategoryTypeId }
                                            ,
                                            PayItemId = q3.First().PayItemId,
                                            PayrollCategoryId = q3.First().PayrollCategoryId,
                                            EmployeeId = q3.First().EmployeeId,
                                            Date = q3.First().Date,

                                            Amount = 0,
                                            Hours = 0

                                        }).ToList();


            // Only the type-4 entries of the union go forward, so the hours rows summed from the
            // category type 4 lists are kept here. Rows from ddd have type taken from their
            // source, so they are not filtered by this step.
            var OneCalled = Union.Where(x => x.PayrollCategory.Type == 4);

            // Each remaining detail is wrapped as an RptCardSummary carrying only its category id,
            // type and report group.
            var q5 = OneCalled.Union(ddd).ToList().Select(q2 => new VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Cards.RptCardSummary(new CardSummaryImpl
            {
                PayrollCategoryID = q2.PayrollCategoryId,
                CategoryTypeId = q2.PayrollCategory.Type,
                CategoryTypeDescription = q2.PayrollCategory.PayrollReportGroup,
            })).ToList();

            // Grouping and field copying follow the other register methods, and the period fields
            // are null.
            var q6 = q5.GroupBy(n => new { n.Id, n.RecordID }).Select(q => new VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll.RptRegisterDetail
            {
                Employee = q.First().Employee,
                Id = q.Key.Id,
                PayrollCategory = new VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll.RptPayrollCategory(
                    q.Key.RecordID,
                    q.First().CategoryTypeId,
                    q.First().Description,
                    q.First().CategoryTypeDescription,
                    q.First().WageType,
                    q.First().UID),

                Period1Amount = new decimal?(),
                Period1Hours = new decimal?(),

                Period2Amount = new decimal?(),
                Period2Hours = new decimal?(),

                Period3Amount = new decimal?(),
                Period3Hours = new decimal?(),

                Period4Amount = new decimal?(),
                Period4Hours = new decimal?(),
            }).ToList();

            // These rows are concatenated after the stored procedure rows in the list overload of
            // GetRegisterDetails.
            return q6;
        }
    }
}
