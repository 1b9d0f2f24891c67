/*
 * Helpers and private data shapes behind the payroll reports. GetYtd takes pay event activity for
 * one card dated after a register date, up to the end of that month, and backs it out of a
 * register figure, netting off hours booked to linked hourly wage categories.
 * GetSumOfLinkedHourlyWagesPayEventLines sums those linked hours over a whole event list, and both
 * methods read the same parent-to-linked category map. GetAdditionalExpenseLines pairs a
 * transaction with a reversed line on its expense account and moves its job allocation onto that
 * new line, so it changes the object it is given. The month helpers turn a dictionary keyed by
 * card and position into a fixed three-slot array, and CreateEmptyJob builds a job filled with
 * neutral values.
 */
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Utilities;
using FlatEntities = VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using SD.LLBLGen.Pro.ORMSupportClasses;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        /// <summary>
        /// Returns registerAmount minus the net activity in the window, plus carryOver. For
        /// matching lines on payrollCategoryId, payroll type 4 contributes its hours and every
        /// other type its amount; lines on linked categories are then subtracted by hours, whatever
        /// their type. Example: 8 hours of type 4 on the category and 3 hours on a linked category
        /// give ytd 5, so register 40 with carryOver 2 returns 37.
        /// </summary>
        private static decimal GetYtd(int payrollCategoryId, DateTime registerDate, int cardId, List<EmployeePayEvent> payEventsList, IList<LinkedPayrollCategoryMapDTO> linkedPayrollCategoryMapCache, decimal registerAmount, decimal carryOver)
        {
            // The window starts the day after registerDate, so events dated on registerDate itself
            // fall outside it; AddDays before Date keeps any time of day from shifting the start.
            DateTime activityFromDate = registerDate.AddDays(1).Date;
            // The end is inclusive. With registerDate 10 March the window runs from 11 to 31
            // March, and events after the month end are ignored.
            var activityToDate = DateUtility.GetLastDayOfThisMonth(registerDate).Date;

            //filter data
            var filteredItems = payEventsList.Where(epe =>
                                                epe.DateOccurred.Date >= activityFromDate &&
                                                epe.DateOccurred.Date <= activityToDate &&
                                                epe.CardId == cardId)
                                        .ToList();

            //calculate YTD using HOURS instead of AMOUNT
            decimal ytd = filteredItems.Where(a => a.PayEventLineCategoryId == payrollCategoryId)
                                        .Select(epel => new
                                        {
                                            amount = epel.PayEventPayrollTypeId == 4 ? epel.PayEventLineHours : epel.PayEventLineAmount
                                        })
                                        .Sum(a => a.amount) ?? 0;

            //Sum of Linked ParentPayrollCategory.Id
            int[] linkedHourlyWagesPayrollCategoryIds =
                    linkedPayrollCategoryMapCache.Where(x => x.ParentPayrollCategoryId == payrollCategoryId)
                                                    .Select(y => y.LinkedHourlyWagesPayrollCategoryId)
                                                    .ToArray();

            //add linked PayrollCategory as subtotal using PayEventLineCategoryId
            //Find Sum of Linked ParentPayrollCategory.Id - Start
            ytd = ytd - filteredItems.Where(x => linkedHourlyWagesPayrollCategoryIds.Contains(x.PayEventLineCategoryId))
                                                .Sum(y => y.PayEventLineHours) ?? 0;
            //Find Sum of Linked ParentPayrollCategory.Id - End

            //calculate YTD using AMOUNT & return
            return registerAmount - ytd + carryOver;
        }

        /// <summary>
        /// Sums PayEventLineHours over every row whose category is linked to payrollCategoryId in
        /// the map. Unlike GetYtd it applies no date or card filter, so any such narrowing has to
        /// happen before the call; rows with null hours add nothing.
        /// </summary>
        private static decimal GetSumOfLinkedHourlyWagesPayEventLines(int payrollCategoryId, IList<LinkedPayrollCategoryMapDTO> linkedPayrollCategoryMapCache, IList<EmployeePayEventDTO> employeePayEventsExtList)
        {
            // A null event list or a null map yields 0 rather than an exception.
            if (employeePayEventsExtList == null)
            {
                return 0;
            }

            if (linkedPayrollCategoryMapCache == null)
            {
                return 0;
            }

            //Sum of LinkedHourlyWagesPayrollCategoryIds
            int[] linkedHourlyWagesPayrollCategoryIds =
                    linkedPayrollCategoryMapCache.Where(x => x.ParentPayrollCategoryId == payrollCategoryId)
                                                    .Select(y => y.LinkedHourlyWagesPayrollCategoryId)
                                                    .ToArray();

            // With no linked categories the result is 0, and this check only skips scanning the
            // list, since Contains on an empty array matches nothing. Example: map rows 10→21 and
            // 10→22, with 4 hours on 21 and 2.5 on 22, give 6.5 for category 10.
            if (linkedHourlyWagesPayrollCategoryIds.Any())
            {
                //add linked PayrollCategory as subtotal using PayEventLineCategoryId
                //Find Sum of Linked ParentPayrollCategory.Id - Start
                return
                    employeePayEventsExtList.Where(x => linkedHourlyWagesPayrollCategoryIds.Contains(x.PayEventLineCategoryId))
                                                .Sum(y => y.PayEventLineHours) ?? 0;
            }

            return 0;

        }

        /// <summary>
        /// One row of the parent-to-linked category map. A parent may appear in several rows, and
        /// both helpers collect every linked id for it.
        /// </summary>
        private class LinkedPayrollCategoryMapDTO
        {
            public int ParentPayrollCategoryId { get; set; }
            public int LinkedHourlyWagesPayrollCategoryId { get; set; }
        }

        /// <summary>
        /// Flat pay event line row; GetSumOfLinkedHourlyWagesPayEventLines reads only its category
        /// id and hours.
        /// </summary>
        private class EmployeePayEventDTO
        {
            public int EventID { get; set; }
            public string ChequeNo { get; set; }
            public DateTime? PayPeriodStart { get; set; }
            public DateTime? PayPeriodEnd { get; set; }
            public decimal? GrossPay { get; set; }
            public decimal? NetPay { get; set; }
            public int PayEventPayrollTypeId { get; set; }
            public string PayEventPayrollDesc { get; set; }
            public bool? PayEventLinePrintOnPayrollAdvice { get; set; }
            public int PayEventLineId { get; set; }
            public decimal? PayEventLineHours { get; set; }
            public decimal? PayEventLineCalcRate { get; set; }
            public decimal? PayEventLineAmount { get; set; }
            public int PayEventLineCategoryId { get; set; }
            public int PayEventLineCategoryTypeId { get; set; }
            public int? WageType { get; set; }
            public DateTime DateOccurred { get; set; }
            public int? CardId { get; set; }
            public int EmployeePaymentEventId { get; set; }
            public string Company { get; set; }
            public string ABN { get; set; }
            public int EmpID { get; set; }
            public string EmpFirstName { get; set; }
            public string EmpLastName { get; set; }
            public string EmpCustomList1 { get; set; }
            public string EmpCustomList2 { get; set; }
            public string EmpCustomList3 { get; set; }
            public string Notes { get; set; }
            public string CardIdentifier { get; set; }
            public DateTime PaymentDate { get; set; }
            public string PayFrequency { get; set; }
            public string EmploymentClassification { get; set; }
            public string Superannuation { get; set; }
            public int EmpPayrollDetailsId { get; set; }
            public decimal AnnualSalary { get; set; }
            public decimal HourlyRate { get; set; }
        }

        private class SummaryDetails
        {
            internal Int32 EmployeeId { get; set; }
            internal FlatEntities.PFCard Employee { get; set; }
            internal FlatEntities.PFPayrollCategory PayrollCategory { get; set; }
            internal Int32 PayrollCategoryId { get; set; }
            internal Decimal? Amount { get; set; }
            internal Decimal? Hours { get; set; }
            internal Decimal? HoursActivity { get; set; }
            internal DateTime DateOccurred { get; set; }
            internal Int32 EmpPayDtlsId { get; set; }
            internal Int32 MonthId { get; set; }
        }

        public class DateRange
        {
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
        }

        /// <summary>
        /// Exposes only the net balance, because the accrued and taken figures can be set but not
        /// read outside the class. Example: 38 accrued and 7.6 taken give TotalHours 30.4.
        /// </summary>
        private class EntitlementBalanceDto
        {
            public int EmployeeId { get; set; }

            public int EntitlementId { get; set; }

            public decimal HoursAccrued { private get; set; }

            public decimal HoursTaken { private get; set; }

            public decimal TotalHours => HoursAccrued - HoursTaken;
        }
        private class YtdRegisterLine
        {
            public int PayrollCategoryId { get; set; }

            public string Description { get; set; }

            public int PayrollCategoryType { get; set; }

            public int? WageType { get; set; }

            public bool Show { get; set; }
        }
        /// <summary>
        /// The fields GetYtd filters and sums on; DateOccurred can only be set from within the
        /// assembly.
        /// </summary>
        private class EmployeePayEvent
        {
            public DateTime DateOccurred { get; internal set; }
            /// <summary>
            /// Compared with the cardId argument in GetYtd, so a null CardId never matches.
            /// </summary>
            public int? CardId { get; set; }
            public int PayEventLineCategoryId { get; set; }
            /// <summary>
            /// A value of 4 makes GetYtd take the line's hours rather than its amount.
            /// </summary>
            public int PayEventPayrollTypeId { get; set; }
            /// <summary>
            /// Null hours or amounts are skipped when GetYtd sums them.
            /// </summary>
            public decimal? PayEventLineHours { get; set; }
            public decimal? PayEventLineAmount { get; set; }
        }

        /// <summary>
        /// Builds a job with id 0, marked inactive, with N/A text fields, DateTime.MinValue dates
        /// and zero hours and money figures.
        /// </summary>
        private static PresentationDomain.Reporting.Entities.Jobs.RptJob CreateEmptyJob()
        {
            return new PresentationDomain.Reporting.Entities.Jobs.RptJob(
                id: 0,
                number: "N/A",
                selectedDescription: "Selected",
                customerNumber: "N/A",
                customerFirstname: "N/A",
                customerSurname: "N/A",
                customerIsOrganisation: false,
                customerIsEmployee: false,
                inactive: true,
                startDate: DateTime.MinValue,
                endDate: DateTime.MinValue,
                hoursAllocated: 0,
                status: "N/A",
                jobTemplateId: 0,
                jobTemplate: "N/A",
                jobClassificationId: 0,
                jobClassification: "N/A",
                revenueInclTax: 0,
                costInclTax: 0,
                amountLeftToSpend: 0);
        }
            
        /// <param name="rptPayTransaction">>the new rpt payroll category transaction that is registering</param>
        /// <returns>The a rpt payroll category transaction that is the counter block to the rptPayTransaction that's passed in</returns>
        private static RptPayrollCategoryTransactions GetAdditionalExpenseLines(RptPayrollCategoryTransactions rptPayTransaction)
        {
            // With no expense account there is no counter line, so the method returns null and
            // leaves the transaction untouched.
            if (rptPayTransaction.ExpenseAccount != null)
            {
                // Only event types 5 and 9 get a counter line; every other type falls through to
                // null.
                if (rptPayTransaction.EventType == 5 ||
                    rptPayTransaction.EventType == 9)
                {
                    // Job and JobList are read before being cleared because the counter line takes
                    // them over. The transaction passed in is changed in place and keeps no job
                    // and a list holding only 0, so callers see that change even though they
                    // receive a new object.
                    IList<int> newJobList = new List<int> { 0 };
                    var job = rptPayTransaction.Job;
                    var oldJobList = rptPayTransaction.JobList;
                    rptPayTransaction.Job = null;
                    rptPayTransaction.JobList = newJobList;

                    return
                    new RptPayrollCategoryTransactions
                    {
                        Account = rptPayTransaction.ExpenseAccount,
                        Id = rptPayTransaction.Id,
                        Employee = rptPayTransaction.Employee,
                        Memo = rptPayTransaction.Memo,
                        CardIdentifier = rptPayTransaction.CardIdentifier,
                        Job = job,
                        JournalTransactionId = rptPayTransaction.JournalTransactionId,
                        Source = rptPayTransaction.Source,
                        IdNumber = rptPayTransaction.IdNumber,
                        IsCredit = !rptPayTransaction.IsCredit,
                        Amount = rptPayTransaction.Amount,
                        Date = rptPayTransaction.Date,
                        TaxFileNumber = rptPayTransaction.TaxFileNumber,
                        PayrollCategory = rptPayTransaction.PayrollCategory,
                        Category = rptPayTransaction.Category,
                        SessionDate = rptPayTransaction.SessionDate,
                        SessionUserId = rptPayTransaction.SessionUserId,
                        ParantEventId = rptPayTransaction.ParantEventId,
                        EventType = rptPayTransaction.EventType,
                        ExpenseAccount = rptPayTransaction.ExpenseAccount,
                        Payee = rptPayTransaction.Payee,
                        Phone = rptPayTransaction.Phone,
                        Address = rptPayTransaction.Address,
                        JobList = oldJobList
                    };
                }
            }

            // Callers get null whenever no counter line applies.
            return null;
        }

        /// <summary>
        /// Looks up positions 0, 1 and 2 for the card and returns them in that order, using an
        /// empty string for a missing key or a null value, so the array always has three entries.
        /// Example: (5,0)→"a" and (5,2)→null give "a", "", "" for card 5.
        /// </summary>
        internal static string[] PopulateMonthsXml(
          IDictionary<(int cardId, int position), string> dictionary, int cardId)
        {
            var array = new string[3]
            {
                dictionary.ContainsKey((cardId, 0)) ? dictionary[(cardId, 0)] ?? string.Empty : string.Empty, //Month1
                dictionary.ContainsKey((cardId, 1)) ? dictionary[(cardId, 1)] ?? string.Empty : string.Empty, //Month2
                dictionary.ContainsKey((cardId, 2)) ? dictionary[(cardId, 2)] ?? string.Empty : string.Empty  //Month3
            };

            return array;
        }

        /// <summary>
        /// Same lookup as PopulateMonthsXml: three entries in position order, with empty strings
        /// for missing or null values.
        /// </summary>
        internal static string[] PopulateMonthsDetailsXml(
        	  IDictionary<(int cardId, int position), string> dictionary, int cardId)
        {
        	var array = new string[3]
        	{
        		dictionary.ContainsKey((cardId, 0)) ? dictionary[(cardId, 0)] ?? string.Empty : string.Empty, //Month1
        		dictionary.ContainsKey((cardId, 1)) ? dictionary[(cardId, 1)] ?? string.Empty : string.Empty, //Month2
        		dictionary.ContainsKey((cardId, 2)) ? dictionary[(cardId, 2)] ?? string.Empty : string.Empty  //Month3
        	};
        
        	return array;
        }
    }
}
