/*
 * Builds hourly and allowance earnings summary lines for one account entity from service-based
 * earnings storage. A single database query links stored transaction periods and employees to
 * their pay events, runs, pay summaries, pay lines, pay categories and optional pay line tax rows.
 * It groups those rows per pay line and works out tax figures. The result is materialised with
 * ToList, then regrouped in memory by pay code, aspect and service-based tax flag into report
 * DTOs. Gross totals come from GetGrossEarnings, except where cached figures already match.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.BusinessLayer.Huxley.Constants;
using VALNEVIK.Huxley.Core.Entities.POM;
using VALNEVIK.Huxley.Domain.DataAccessLayer.HuxExport;
using VALNEVIK.Huxley.Domain.DataAccessLayer.Reporting;
using VALNEVIK.Huxley.Domain.DataAccessLayer.Repositories;
using VALNEVIK.Huxley.Domain.DataAccessLayer.Utility;
using VALNEVIK.Huxley.HuxleyCore.Constants;
using VALNEVIK.Huxley.PresentationDomain.Enums;
using VALNEVIK.Huxley.Report.API;
using VALNEVIK.Huxley.Report.API.TPF;
using VALNEVIK.Huxley.Reports;
using VALNEVIK.Huxley.Reports.API.Constants;
using VALNEVIK.Huxley.Reports.API.Tags.DrillTags;
using VALNEVIK.Huxley.Services.API;
using VALNEVIK.Huxley.PresentationServices.Payslips;
using VALNEVIK.Huxley.ServiceModel.Contracts.Constants;
using VALNEVIK.Huxley.ServiceModel.Constants;
using VALNEVIK.Huxley.ServiceModel.DataTransferObjects;
using VALNEVIK.Huxley.ServiceModel.Domain.Objects.Location;
using VALNEVIK.Huxley.ServiceModel.Exceptions;
using VALNEVIK.Huxley.ServiceModel.Huxley.Constants;
using VALNEVIK.Huxley.ServiceModel.Reporting;
using VALNEVIK.Huxley.Utilities;
using VALNEVIK.Huxley.Utilities.Extensions;
using VALNEVIK.Huxley.ValidationFramework.Huxley.ValidationMessage.ServiceBased;
using VALNEVIK.Huxley.VersionIndependent.Utilities;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Services.Presentation;
using VALNEVIK.Huxley.Services.Presentation.Response;
using VALNEVIK.Huxley.Services.Reporting;
using VALNEVIK.Huxley.Services.Utilities;
using VALNEVIK.Huxley.Services.Utilities.Extensions.Interface;
using VALNEVIK.Huxley.ValidationFramework;
using VALNEVIK.Huxley.ValidationFramework.ValidationMessage;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository : VALNEVIK.Huxley.Services.Presentation.SBEReportsRepository, IPresentationSBEReportsRepository
    {
        /// <summary>
        /// Only AccountEntityID is read from the filter. An account with no matching storage rows
        /// gives an empty list. Every output line is tagged either Hourly or Allowance.
        /// </summary>
        public IList<HourlyEarningsSummaryReportLineDTO> GetServiceBasedEarningsLines(SBEReportFilterDTO sbeReportFilter)
        {
            // Every join here is an inner join except the one to PayLinesTax, so a row is dropped
            // if its pay event, run, pay summary, pay line or pay category is missing. A pay line
            // with no tax rows is still kept, and its null tax values become 0 in the let clauses.
            // Quantity takes Hours when present and otherwise Units: Hours 7.5 with Units 3 gives
            // 7.5, and null Hours with Units 3 gives 3.
            var lines = (from sbeEntityStorage in _context.SBEEntityStorages
                         join sbeTransactionPeriod in _context.SBETransactionPeriods on sbeEntityStorage.SBEEntityStorageId equals
                             sbeTransactionPeriod.SBEEntityStorageId
                         join sbeEmployee in _context.SBEEmployees on sbeEntityStorage.SBEEntityStorageId equals
                             sbeEmployee.SBEEntityStorageId
                         join sbePayEvent in _context.SBEPayEvents on
                         new
                         {
                             // A pay event must match both the transaction period and the
                             // employee, not just one of them. The anonymous types on the two
                             // sides need the same property names and order for the composite
                             // equality to work.
                             sbeTransactionPeriod.SBETransactionPeriodId,
                             sbeEmployee.SBEEmployeeId
                         } equals
                         new
                         {
                             sbePayEvent.SBETransactionPeriodId,
                             sbePayEvent.SBEEmployeeId
                         }
                         join run in _context.Runs on sbeTransactionPeriod.RunId equals run.RunId
                         join paySummary in _context.PaySummaries on
                         new
                         {
                             // A pay summary is linked to the SBE employee by employee code,
                             // employee name and pay day within the same run and pay entity. A
                             // summary whose name differs from the stored employee name does not
                             // join.
                             run.RunId,
                             run.PayEntityId,
                             sbeEmployee.EmployeeCode,
                             sbeEmployee.EmployeeName,
                             sbePayEvent.PayDay
                         } equals
                         new
                         {
                             paySummary.RunId,
                             paySummary.PayEntityId,
                             paySummary.EmployeeCode,
                             paySummary.EmployeeName,
                             paySummary.PayDay
                         }
                         join payLine in _context.PayLines on paySummary.PaySummaryId equals payLine.PaySummaryId
                         join paycategory in  _context.Set<PayCategory>() on payLine.PayCategoryId equals paycategory.PayCategoryId
                         join payLineTax in _context.PayLinesTax on payLine.PayLineId equals payLineTax.PayLineId into grpPayLineTax
                         from payLineTax in grpPayLineTax.DefaultIfEmpty()
                         where sbeEntityStorage.AccountEntityId == sbeReportFilter.AccountEntityID
                         let normalTax = payLineTax == null ? 0 : payLineTax.CachedAmount
                         let superTax = (payLineTax == null ? 0 : payLineTax.CachedQuantity)
                         let amount = payLine.TotalAmount == null ? 0 : payLine.TotalAmount
                         let quantity =  payLine.Hours ?? payLine.Units
                         group new
                         {
                             // Each element carries both per-line values and summary-wide values.
                             // The summary-wide values are CachedAmount, CachedTaxAmount and
                             // TaxOverRide. They repeat across the pay line's tax rows, which is
                             // why they are later read only from the first element.
                             PayCodeId = paycategory.PayCodeId,
                             PayCodeDescription = paycategory.Description,
                             PayCodeGroupId = paycategory.PayCodeGroup.PayCodeGroupId,
                             PayCodeBehaviour = paycategory.SuperCategoryTypeId,
                             AspectId = payLine.AspectId,
                             LowestPayCode = paySummary.LowestPayCat,
                             Quantity = quantity,
                             LineAmount = amount,
                             PayLineAmount = payLine.TotalAmount,
                             CachedAmount = paySummary.CachedAmount,
                             CachedTaxAmount = paySummary.CachedTaxAmount,
                             TaxTransactionRate = normalTax,
                             TaxTransactionCalculatedTaxAmount = superTax,
                             TaxTransactionTaxCodeType = paycategory.TaxCodeType,
                             TaxTransactionTaxCodeThreshold = paycategory.TaxCodeThreshold,
                             TaxCodePayedBehavior = paySummary.TaxOverRide
                         }
                             by
                             new
                             {
                                     // One group per pay line, so the group holds that line's tax
                                     // rows, or a single element when it has none. Groups are
                                     // never empty, which makes the First() calls below valid.
                                     PayLineId = payLine.PayLineId,
                                     PayCategoryId = paycategory.PayCategoryId,
                                     PaySummaryId = paySummary.PaySummaryId,
                                     AspectId  =payLine.AspectId  
                             }
                        into g
                         let taxAmount = (g.Sum(s => s.TaxTransactionRate) - g.Where(s => s.TaxTransactionTaxCodeType == 6 && s.TaxTransactionTaxCodeThreshold > s.LineAmount).Sum(i => i.TaxTransactionRate)) ?? 0
                         let payTaxAmount = g.Where(s => s.TaxCodePayedBehavior.GetValueOrDefault() == 4).Sum(s => s.TaxTransactionCalculatedTaxAmount)
                         let payCachedTaxAmount = g.Select(s => s.CachedTaxAmount).First()
                         let cachedAmount = g.Select(s => s.CachedAmount).First()
                         let payLineAmount = g.Select(s => s.PayLineAmount).First()
                         let lineAmount = g.Select(s => s.LineAmount).First()

                         select  new 
                         {
                             // taxAmount sums the tax rows and subtracts rows whose tax code type
                             // is 6 with a threshold above the line amount. For example, rates 10
                             // and 5, where the 5 row has type 6, threshold 200 and line amount
                             // 150, give 15 - 5 = 10. payTaxAmount sums the calculated tax only
                             // for rows whose TaxOverRide is 4, treating null as 0.
                             groups = g,
                             taxAmount,
                             payTaxAmount,
                             payCachedTaxAmount,
                             cachedAmount,
                             payLineAmount,
                             lineAmount
                         }
                        ).ToList();

            // Pay code group 2 becomes Hourly and every other group becomes Allowance. Both halves
            // group by pay code, aspect and whether the first tax row has code type 6, so type-6
            // and other tax rows of one pay code stay separate. TotalQuantity adds only the first
            // element's quantity per pay line. This avoids counting the same line once per tax
            // row. A line's gross is its lineAmount when taxAmount equals the cached tax amount
            // and the cached amount equals the pay line total. Otherwise it comes from
            // GetGrossEarnings. Union merges the two sequences and drops duplicates using the
            // default equality comparer for HourlyEarningsSummaryReportLineDTO.
            var linesnew = lines.Where(x => x.groups.First().PayCodeGroupId == 2)
                .GroupBy(x => new
                {
                    PayCategoryID = x.groups.First().PayCodeId,
                    AspectId = x.groups.First().AspectId,
                    serviceBasedTax = x.groups.First().TaxTransactionTaxCodeType == 6
                })
                .Select(x => new HourlyEarningsSummaryReportLineDTO
                {
                    PayCodeGroup = PayCodeGroupDTO.Hourly,
                    PayCodeID = x.First().groups.First().PayCodeId,
                    PayCodeDescription = x.First().groups.First().PayCodeDescription,
                    AspectID = x.First().groups.First().AspectId,
                    PayCodeBehaviour = x.First().groups.First().PayCodeBehaviour,
                    LowestPayCode = x.First().groups.First().LowestPayCode,
                    TotalQuantity = x.Sum(line => line.groups.First().Quantity),
                    TotalLineAmount = x.Sum(line => line.lineAmount),
                    TotalGrossAmount = x.Sum(line => line.taxAmount == line.payCachedTaxAmount && line.cachedAmount == line.payLineAmount ? line.lineAmount : GetGrossEarnings(line.lineAmount, line.taxAmount, line.payTaxAmount, false))
                }).Union(lines.Where(x => x.groups.First().PayCodeGroupId != 2)
                    .GroupBy(x => new
                    {
                        PayCategoryID = x.groups.First().PayCodeId,
                        AspectId = x.groups.First().AspectId,
                        serviceBasedTax = x.groups.First().TaxTransactionTaxCodeType == 6
                    })
                    .Select(x => new HourlyEarningsSummaryReportLineDTO
                    {
                        PayCodeGroup = PayCodeGroupDTO.Allowance,
                        PayCodeID = x.First().groups.First().PayCodeId,
                        PayCodeDescription = x.First().groups.First().PayCodeDescription,
                        AspectID = x.First().groups.First().AspectId,
                        PayCodeBehaviour = x.First().groups.First().PayCodeBehaviour,
                        LowestPayCode = x.First().groups.First().LowestPayCode,
                        TotalQuantity = x.Sum(line => line.groups.First().Quantity),
                        TotalLineAmount = x.Sum(line => line.lineAmount),
                        TotalGrossAmount = x.Sum(line => line.taxAmount == line.payCachedTaxAmount && line.cachedAmount == line.payLineAmount ? line.lineAmount : GetGrossEarnings(line.lineAmount, line.taxAmount, line.payTaxAmount, false))
                    })).ToList();

            // The list holds the hourly lines first, followed by the allowance lines.
            return linesnew;
        }
    }
}
