/*
 * Builds the time-billing summary report rows for a date range. One raw SQL query, with an
 * optional filter spliced into its text, returns dynamic rows, and each row is mapped into an
 * RptTimeBillingSummary with nested customer, employee and job details. Every card custom list and
 * custom field value is loaded into memory up front. A parallel pass then fills in card
 * identifiers from a tag mapping fetched for the cards referenced by the rows, plus the first
 * three custom list and field values for each row's employee and customer. All reads and
 * enumeration happen while one flat data context is open, and the results are returned as a fully
 * built list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Services.Presentation.DynamicQueries;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.TimeBilling;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationTimeBillingReportsRepository
    {
        /// <summary>
        /// Returns one summary per row of the query, with nothing merged or dropped, so an empty
        /// result gives an empty list; queryFilterString is inserted into the SQL text rather than
        /// passed as a parameter.
        /// </summary>
        internal IEnumerable<IRptTimeBillingSummary> GetTimeBillingSummary(DateTime fromDate, DateTime toDate, string queryFilterString = null)
        {
            // Everything that enumerates the query or the tables stays inside this block, because
            // the context is disposed when it ends.
            using (var context = DataContextFactory.GetEFFlatContext(CompanyFile))
            {
                // string.Format puts queryFilterString at the template's format item, and a null
                // filter is formatted as an empty string, so the default adds no filter text.
                var queryString = string.Format(SqlQueries.Init(CompanyFile.Connection).TimeBillingRepository_GetTimeBillingSummary, queryFilterString);

                // The rows are dynamic, so each match member below is bound by name at run time
                // and must match a result column name exactly as it is spelled there, or the
                // access throws when the row is read.
                var query = context.ExecuteQuery<dynamic>(queryString,
                    new {fromDate = fromDate, toDate = toDate});


                // Collects the mapped rows so the later passes can read card ids from them and set
                // values on them in place.
                var headersLinq = new List<RptTimeBillingSummary>();

                // Loads every custom list value of every card, keeping its list's index, not only
                // those for cards in this report; ToList runs the query once so the lookups below
                // search memory.
                var customListValues = context.GetTable<PFCardCustomListValue>().Select(listValues => new
                {
                    CardId = listValues.CardRecordId,
                    CustomListIndex = listValues.CustomListValue.CustomList.ListIndex,
                    CustomListValue = listValues.CustomListValue.Value

                }).ToList();

                // Same as the list values, but for custom fields, keyed by the field's own index.
                var customFieldValues = context.GetTable<PFCardCustomFieldValue>().Select(fieldValues => new
                {
                    CardId = fieldValues.CardRecordId,
                    CustomFieldIndex = fieldValues.FieldIndex,
                    CustomFieldValue = fieldValues.Value

                }).ToList();
                
                // Enumerating the query here is what runs it against the database.
                foreach (var match in query)
                {
                    // Null handling differs by column: a null IncomeAccountType becomes the enum
                    // default, a null RecordID or ProviderRecordID gives a card Id of 0, and
                    // Convert.ToBoolean on a null reimbursement or active flag gives false; the
                    // enum casts without a guard need non-null values. Identifier starts empty and
                    // is overwritten in the parallel pass.
                    var summary = new RptTimeBillingSummary
                    {
                        BusinessEventId = match.BusinessEventId,
                        Paychequedate = match.PayChequeDate,
                        PaychequeNo = match.PayChequeNo,
                        Charge = match.Charge,
                        NonCharge = match.NonCharge,
                        Id = match.ActivitySlipRecordID,
                        ActivityID = match.ActvityRecordID,
                        Elapsed = match.Elapsed,
                        GSTCode = match.SoldTaxCodeCode,
                        Type = (short)match.SoldTaxCodeType,
                        ActivityRateBasis = match.ActivityRateBasis,
                        Description = match.Description,
                        Name = match.ActivityName,
                        IncomeAccountType = match.IncomeAccountType == null ? default(AccountType) : (AccountType)match.IncomeAccountType,
                        IncomeAccountIdentifier = match.IncomeAccountIdentifier,
                        PayrollCategory = match.PayrollCategoryDescription,
                        UnitOfMeasure = match.UnitOfMeasure,
                        Activity = match.ActivityName,
                        StartDate = match.JobStartDate,
                        Date = match.Date,
                        Notes = match.ActivitySlipNotes,
                        ActivityIdentifier = match.ActitityIdentifier,
                        ActivityRateToUse = match.ActivityRateToUse,
                        ActivitySlipStatus = (SlipStatus)match.ActivitySlipStatus,
                        ActivityStatus = match.ActivityStatus,
                        ActivityType = (ActivityType)match.ActivityUnitType,
                        ActivityRecordId = match.ActvityRecordID,
                        ActivitySlipRecordId = match.ActivitySlipRecordID,
                        CardRecordId = match.ProviderRecordID,
                        AdjustNo = match.AdjustmentNo,
                        BillableNo = match.BillableNo,
                        BilledNo = match.BilledNo,
                        BalanceNo = match.BalanceNo,
                        Hours = match.Hours,
                        AdjustHours = match.AdjustmentHours,
                        BilledHours = match.BilledHours,
                        BalanceHours = match.BalanceHours,
                        FinishDate = match.FinishDate,
                        SlipID = match.SlipID,
                        Amount = match.Amount,
                        AdjustAmount = match.AdjustAmount,
                        BilledAmount = match.BilledAmount,
                        BillableAmount = match.BillableAmount,
                        BalanceAmount = match.BalanceAmount,
                        Units = match.Units,
                        StartTime = match.StartTime,
                        StopTime = match.EndTime,
                        Start = match.StartTime,
                        Stop = match.EndTime,
                        Rate = match.ActivitySlipRate,
                        EstCost = match.EstCost,
                        EstProfit = match.EstProfit,
                        CustomerDetails = new RptCardDetails
                        {
                            Id = match.RecordID ?? 0,
                            Name = GetCustomerName(match.RecordID, match.IsIndividual, match.Name, match.Name2, match.CompanyName),
                            CardID = match.CustomerCardIdentifier,
                            BillingRate = match.SellingDetailsBillingRate,
                            Identifier = string.Empty
                        },
                        EmployeeDetails = new RptCardDetails
                        {
                            Id = match.ProviderRecordID ?? 0,
                            CardType = match.ProviderCardType,
                            Name = GetCustomerName(match.ProviderRecordID, match.ProviderIsIndividual, match.ProviderName, match.ProviderName2, match.ProviderCompanyName),
                            CardID = match.ProviderCardIdentifier,
                            CostPerHour = match.CostPerHour,
                            BillingRate = match.BillingRate,
                            Identifier = string.Empty
                        },
                        JobDetails = new RptJobDetails
                        {
                            JobRecordId = match.JobRecordID,
                            Job = match.Job,
                            Reimbursable = Convert.ToBoolean(match.JobIsTrackReimbursements),
                            LinkedCustomer = GetCustomerName(match.JobCustomerRecordID, match.JobCustomerIsIndividual, match.JobCustomerName, match.JobCustomerName2, match.JobCustomerCompanyName),
                            JobContact = match.JobContact,
                            JobDescription = match.JobDescription,
                            JobManager = match.JobManager,
                            JobName = match.JobName,
                            JobNo = match.JobIdenitifier,
                            JobStatus = Convert.ToBoolean(match.JobIsActive),
                            PerComplete = match.JobPercentCompleted,
                            SubjobOf = match.ParentJobIdentifier
                        },
                        GroupActivityID = match.ActvityRecordID,
                        GroupEmpID = match.ProviderRecordID,
                        GroupCustomerID = match.ActivitySlipCustomerId,
                        GroupJobID = match.ActivitySlipJobId
                    };

                    // Each row becomes exactly one summary, so duplicate query rows show up as
                    // duplicate report lines.
                    headersLinq.Add(summary);
                }

                // Union removes duplicates, so a card that appears as provider, customer and
                // employee on many rows is asked for once; a missing card shows up here as Id 0.
                // The sequence is lazy until the ToList below.
                var cardIds = headersLinq.Select(s => s.CardRecordId)
                    .Union(headersLinq.Select(s => s.CustomerDetails.Id))
                    .Union(headersLinq.Select(s => s.EmployeeDetails.Id));

                // Fetched once for all cards so the parallel pass only reads this mapping and
                // makes no database calls per row.
                var mapping = context.GetCardTagsIdentifier(cardIds.ToList());

                // Each iteration writes only to its own summary's customer and employee objects,
                // while the mapping and the two value lists are shared and only read.
                headersLinq.AsParallel().ForAll(summary =>
                {
                    // The customer identifier is keyed by CustomerDetails.Id, which is RecordID or
                    // 0, while the customer custom values below are keyed by GroupCustomerID,
                    // which comes from ActivitySlipCustomerId.
                    var cardId = GetAggregatedMappings(summary.CustomerDetails.Id, mapping);
                    ((RptCardDetails)summary.CustomerDetails).Identifier = cardId;
                    // Employee custom values further down use GroupEmpID, which holds the same
                    // ProviderRecordID as EmployeeDetails.Id but without the null-to-0 step.
                    // Custom index 0, 1 and 2 fill No1, No2 and No3, and the first match in load
                    // order is taken. For example, with list values (card 7, index 1, "North") and
                    // (card 7, index 1, "South"), an employee with GroupEmpID 7 gets CustomListNo2
                    // = "North", while No1 and No3 stay empty. Each Any and First pair scans the
                    // whole in-memory list, so the cost grows with rows times custom values.
                    var employeeId = GetAggregatedMappings(summary.EmployeeDetails.Id, mapping);
                    ((RptCardDetails)summary.EmployeeDetails).Identifier = employeeId;

                    ((RptCardDetails)summary.EmployeeDetails).CustomListNo1 = customListValues.Any(c => c.CardId == summary.GroupEmpID && c.CustomListIndex == 0) ? customListValues.First(c => c.CardId == summary.GroupEmpID && c.CustomListIndex == 0).CustomListValue : string.Empty;
                    ((RptCardDetails)summary.EmployeeDetails).CustomListNo2 = customListValues.Any(c => c.CardId == summary.GroupEmpID && c.CustomListIndex == 1) ? customListValues.First(c => c.CardId == summary.GroupEmpID && c.CustomListIndex == 1).CustomListValue : string.Empty;
                    ((RptCardDetails)summary.EmployeeDetails).CustomListNo3 = customListValues.Any(c => c.CardId == summary.GroupEmpID && c.CustomListIndex == 2) ? customListValues.First(c => c.CardId == summary.GroupEmpID && c.CustomListIndex == 2).CustomListValue : string.Empty;
                    
                    ((RptCardDetails)summary.EmployeeDetails).CustomFieldNo1 = customFieldValues.Any(c => c.CardId == summary.GroupEmpID && c.CustomFieldIndex == 0) ? customFieldValues.First(c => c.CardId == summary.GroupEmpID && c.CustomFieldIndex == 0).CustomFieldValue : string.Empty;
                    ((RptCardDetails)summary.EmployeeDetails).CustomFieldNo2 = customFieldValues.Any(c => c.CardId == summary.GroupEmpID && c.CustomFieldIndex == 1) ? customFieldValues.First(c => c.CardId == summary.GroupEmpID && c.CustomFieldIndex == 1).CustomFieldValue : string.Empty;
                    ((RptCardDetails)summary.EmployeeDetails).CustomFieldNo3 = customFieldValues.Any(c => c.CardId == summary.GroupEmpID && c.CustomFieldIndex == 2) ? customFieldValues.First(c => c.CardId == summary.GroupEmpID && c.CustomFieldIndex == 2).CustomFieldValue : string.Empty;

                    //custom lists
                    ((RptCardDetails)summary.CustomerDetails).CustomListNo1 = customListValues.Any(c => c.CardId == summary.GroupCustomerID && c.CustomListIndex == 0) ? customListValues.First(c => c.CardId == summary.GroupCustomerID && c.CustomListIndex == 0).CustomListValue : string.Empty;
                    ((RptCardDetails)summary.CustomerDetails).CustomListNo2 = customListValues.Any(c => c.CardId == summary.GroupCustomerID && c.CustomListIndex == 1) ? customListValues.First(c => c.CardId == summary.GroupCustomerID && c.CustomListIndex == 1).CustomListValue : string.Empty;
                    ((RptCardDetails)summary.CustomerDetails).CustomListNo3 = customListValues.Any(c => c.CardId == summary.GroupCustomerID && c.CustomListIndex == 2) ? customListValues.First(c => c.CardId == summary.GroupCustomerID && c.CustomListIndex == 2).CustomListValue : string.Empty;

                    //custom fields
                    ((RptCardDetails)summary.CustomerDetails).CustomFieldNo1 = customFieldValues.Any(c => c.CardId == summary.GroupCustomerID && c.CustomFieldIndex == 0) ? customFieldValues.First(c => c.CardId == summary.GroupCustomerID && c.CustomFieldIndex == 0).CustomFieldValue : string.Empty;
                    ((RptCardDetails)summary.CustomerDetails).CustomFieldNo2 = customFieldValues.Any(c => c.CardId == summary.GroupCustomerID && c.CustomFieldIndex == 1) ? customFieldValues.First(c => c.CardId == summary.GroupCustomerID && c.CustomFieldIndex == 1).CustomFieldValue : string.Empty;
                    ((RptCardDetails)summary.CustomerDetails).CustomFieldNo3 = customFieldValues.Any(c => c.CardId == summary.GroupCustomerID && c.CustomFieldIndex == 2) ? customFieldValues.First(c => c.CardId == summary.GroupCustomerID && c.CustomFieldIndex == 2).CustomFieldValue : string.Empty;
                });

                // ToList copies the filled list into a new list before the context is disposed.
                return headersLinq.ToList();
            }
        }
    }
}
