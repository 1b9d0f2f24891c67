/*
 * Builds employment report rows for payroll employees by loading card records and payroll detail
 * records through one Entity Framework context and pairing them by ID in memory. Both queries
 * eagerly include the related rows that the projection reads. Only cards with a matching payroll
 * row produce output. The result is fully materialized before the context is disposed, so callers
 * get a list that no longer depends on the database.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Payroll;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using SD.LLBLGen.Pro.ORMSupportClasses;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Payroll;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationPayrollRepository
    {
        // EF
        public IEnumerable<IRptEmploymentDetails> GetRFEmploymentDetails()
        {
            // The context lives only for this method, so every query must finish inside this
            // block; the final ToList is what forces that before disposal.
            using (var efCtx = CreateEFDataContext())
            {
                // Cards are pulled into memory with their tag mappings, custom list values and
                // lists, custom field values and addresses already loaded. The helper calls in the
                // projection read those navigation collections without any further query.
                var pCards = 
                    efCtx.GetTable<PCard>()
                    .Include(c => c.CardTagMapping)
                        .ThenInclude(t => t.Tag)
                    .Include(c => c.CardCustomListValue)
                        .ThenInclude(custom => custom.CustomListValue)
                        .ThenInclude(csl => csl.CustomList)
                    .Include(c => c.CardCustomFieldValue)
                    .Include(c=>c.CardAddress)
                        .ThenInclude(c => c.Address).ToList();
                // AsEnumerable keeps this query deferred. It runs when the Join below is
                // enumerated, which happens inside the using block because of the trailing ToList.
                // Classification, tax table, superannuation fund and termination details are
                // included because the projection reads their values.
                var payrollCardDetails = 
                    efCtx.GetTable<PEmployeePayrollDetails>().Include(e => e.EmploymentClassification).Include(e => e.TaxTable).Include(e => e.SuperannuationFund).Include(e => e.EmployeeTerminationDetails).AsEnumerable();

                // An in-memory inner join on card RecordID and payroll EmployeeId. A card with no
                // payroll row is dropped, and an employee with two payroll rows yields two report
                // rows. Name joins Name2 and Name with a space for individuals, so "Ana" and
                // "Ruiz" give "Ana Ruiz"; other cards use CompanyName. A null payment method falls
                // back to direct transfer. With no termination record, the date is null, the text
                // fields are empty strings and the method is Unknown.
                return pCards.Join(
                        payrollCardDetails,
                        c => c.RecordID,
                        epd => epd.EmployeeId,
                        (c, epd) => new RptEmploymentDetails
                        {
                            Id = c.RecordID,
                            Name = c.IsIndividual ? c.Name2 + " " + c.Name : c.CompanyName,
                            IsActive = c.IsVisible,
                            CardId = c.CardIdentifier,
                            Address1 = c.GetCardAddress(1, true, true, null),
                            Address2 = c.GetCardAddress(2, true, true, null),
                            /* LLBLGen custom fields and custom lists map to index 0, 1 and 2 */
                            CustomList1 = c.GetCardCustomListValue(0, null),
                            CustomList2 = c.GetCardCustomListValue(1, null),
                            CustomList3 = c.GetCardCustomListValue(2, null),
                            CustomField1 = c.GetCardCustomFieldValue(0, null),
                            CustomField2 = c.GetCardCustomFieldValue(1, null),
                            CustomField3 = c.GetCardCustomFieldValue(2, null),
                            Identifier = GetIdentifierStringByCard(c),
                            EmployeeGender = (Huxley.API.Entities.Gender)epd.Gender,
                            DateOfBirth = epd.DateOfBirth,
                            TaxFileNumber = epd.TaxFileNumber,

                            StartDate = epd.StartDate,

                            EmploymentClassification = epd.EmploymentClassification.Description,
                            EmploymentBasis = (Huxley.API.Entities.EmploymentType)epd.EmploymentBasis,
                            EmploymentCategory = (Huxley.API.Entities.EmploymentCategory)epd.EmploymentCategory,
                            EmploymentStatus = (Huxley.API.Entities.EmploymentStatus)epd.EmploymentStatus,

                            /* EmployeeAdvancedDetails */
                            PaymentMethod = c.EmployeePaymentMethod !=null? (Huxley.API.Enums.Payroll.PaymentMethodEmployee)c.EmployeePaymentMethod : Huxley.API.Enums.Payroll.PaymentMethodEmployee.DirectTransferToAccountWithThisEmployer,
                            PayFrequency = (Huxley.API.Entities.FrequencyOfPay)epd.PayFrequency,
                            PayPeriodHours = epd.WeeklyPayPeriodHours,
                            PayBasis = (Huxley.API.Entities.EmployeePayBasis)epd.PayBasis,

                            TaxScale = epd.TaxTable.Description,
                            TotalRebates = epd.TotalRebates,
                            HourlyRate = epd.HourlyRate,
                            AnnualSalary = epd.AnnualSalary,
                            ExtraTax = epd.ExtraTax,

                            SuperannuationFund = epd.SuperannuationFund.Description,
                            SuperannuationFundMembershipNumber = epd.SuperannuationFundMembershipNumber,

                            TerminationDate = epd.EmployeeTerminationDetails == null ? (DateTime?)null : epd.EmployeeTerminationDetails.TerminationDate,
                            TerminatedBy = epd.EmployeeTerminationDetails == null ? string.Empty : epd.EmployeeTerminationDetails.TerminatedBy,
                            MethodOfTermination = epd.EmployeeTerminationDetails == null ? Huxley.API.Entities.PayrollAU.EmployeeTerminationMethod.Unknown : (Huxley.API.Entities.PayrollAU.EmployeeTerminationMethod)epd.EmployeeTerminationDetails.TerminationMethod,
                            TerminationReason = epd.EmployeeTerminationDetails == null ? string.Empty : epd.EmployeeTerminationDetails.TerminationReason
                        })
                    .ToList<IRptEmploymentDetails>();
            }
        }

    }
}
