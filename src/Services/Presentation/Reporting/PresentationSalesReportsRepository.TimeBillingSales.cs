/*
 * Totals time-billing sales figures for an activity and builds report job records.
 * GetTimeBillingSales adds up amounts, units and cost of sales from in-memory business events that
 * match one activity, and accumulates them into the caller's ref totals. GetTimeBillingRegister
 * and the three multi-period methods read the activity's per-year task registers instead. The
 * first sums a month range, which may wrap past December. The other three each return twelve
 * monthly values, ordered from the month after the last fiscal month. CreateJob builds an RptJob
 * and fills the remaining constructor arguments with fixed zero or empty values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Jobs;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Sales;
using VALNEVIK.Huxley.Utilities;
using Microsoft.EntityFrameworkCore;
using VALNEVIK.Huxley.Domain.LLBLGen.EntityClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.FactoryClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.HelperClasses;
using VALNEVIK.Huxley.Domain.LLBLGen.RelationClasses;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using IEFFlatPresentationContext=VALNEVIK.Huxley.Presentation.API.IEFFlatPresentationContext;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSalesReportsRepository
    {
        /// <summary>
        /// Adds this activity's totals onto the ref values rather than replacing them, so a caller
        /// can call it repeatedly to accumulate across several activities.
        /// </summary>
        private void GetTimeBillingSales(
            IEFFlatPresentationContext dataContext,
            List<SimpleActivityBusinessEvent> businessEventList,
            int activityId,
            DateTime fromDate,
            DateTime toDate,
             ref decimal soldAmount,
             ref decimal costOfSales,
             ref decimal soldUnit)
        {
            // Deferred query: Any and each Sum below re-enumerate the list and reapply the
            // activity filter.
            var sales = businessEventList
            .Where(sale => sale.ActivityId == activityId)
            .Select(sale =>
                new
                {
                    BusinessEventRecordID = sale.BusinessEventRecordID,
                    Amount = sale.Amount,
                    UnitAmount = sale.UnitAmount,
                    UnitCount = sale.UnitCount,
                    CostOfSales = sale.CostOfSales
                });

            // With no matching events the ref totals are left exactly as passed in.
            if (sales.Any())
            {
                soldAmount += sales.Sum(sale => sale.Amount.Value);
                soldUnit += sales.Sum(sale => sale.UnitCount.Value);
                costOfSales = costOfSales + sales.Sum(sale => sale.CostOfSales.Value);
            }
        }

        /// <summary>
        /// Unlike GetTimeBillingSales, this assigns the ref totals and overwrites what the caller
        /// passed. It does so only when a register exists for the year; otherwise the totals are
        /// untouched. Only the first register whose Year matches is read.
        /// </summary>
        private void GetTimeBillingRegister(
            PFActivity activity,
            int year,
            int fromMonth,
            int toMonth,
          ref decimal soldAmount,
          ref decimal costOfSales,
          ref decimal soldUnit)
        {
            if (activity.TimeBillingTaskRegisters.Where(a => a.Year == year).Any())
            {
                ICollection<PFTimeBillingTaskRegister> pftimeBillingTaskRegisterCollection =
                    activity.TimeBillingTaskRegisters.Where(a => a.Year == year)
                    .FirstOrDefault().TimeBillingTaskRegister;


                // A range where toMonth is below fromMonth wraps over the year end: fromMonth 10
                // and toMonth 3 selects months 10, 11, 12 and 1 to 3.
                if (toMonth < fromMonth)
                {
                    soldAmount = pftimeBillingTaskRegisterCollection.Where(a => (a.Month >= fromMonth && a.Month <= 12) || a.Month <= toMonth).Sum(act => act.Sales);
                    costOfSales = pftimeBillingTaskRegisterCollection.Where(a => (a.Month >= fromMonth && a.Month <= 12) || a.Month <= toMonth).Sum(act => act.CostOfSales);
                    soldUnit = pftimeBillingTaskRegisterCollection.Where(a => (a.Month >= fromMonth && a.Month <= 12) || a.Month <= toMonth).Sum(act => act.Units);
                }
                else
                {
                    // Ordinary range, inclusive at both ends: fromMonth 4 and toMonth 6 sums
                    // months 4, 5 and 6, and equal values select a single month.
                    soldAmount = pftimeBillingTaskRegisterCollection.Where(a => (a.Month >= fromMonth && a.Month <= toMonth)).Sum(act => act.Sales);
                    costOfSales = pftimeBillingTaskRegisterCollection.Where(a => (a.Month >= fromMonth && a.Month <= toMonth)).Sum(act => act.CostOfSales);
                    soldUnit = pftimeBillingTaskRegisterCollection.Where(a => (a.Month >= fromMonth && a.Month <= toMonth)).Sum(act => act.Units);
                }
            }
        }

        /// <summary>
        /// Returns twelve sales values in fiscal order. The array is all zeros if the activity has
        /// no register for the fiscal year that GetFinancialYear gives for fromDate.
        /// </summary>
        private decimal[] GetTimeBillingMultiPeriodTotalSales(PFActivity activity, DateTime fromDate)
        {
            int lastFiscalMonth = AccountingProperties.LastFiscalMonth;
            // The fiscal year starts the month after the last fiscal month: with LastFiscalMonth
            // 6, slot 0 holds July and slot 11 holds June. With 12, slot 0 is January.
            int month = lastFiscalMonth == 12 ? 1 : lastFiscalMonth + 1;
            int fiscalYear = GetFinancialYear(fromDate);
            decimal[] sales = new decimal[12];
            if (activity.TimeBillingTaskRegisters.Where(a => a.Year == fiscalYear).Any())
            {
                ICollection<PFTimeBillingTaskRegister> pftimeBillingTaskRegisterCollection =
                activity.TimeBillingTaskRegisters.Where(a => a.Year == fiscalYear)
                .FirstOrDefault().TimeBillingTaskRegister;
                for (int i = 1; i <= 12; i++)
                {
                    // When the register has no monthly rows the loop writes nothing and the array
                    // stays all zeros.
                    if (pftimeBillingTaskRegisterCollection.Count > 0)
                    {
                        sales[i - 1] = pftimeBillingTaskRegisterCollection.Where(a => a.Month == month).FirstOrDefault().Sales;
                        // Wraps from December back to January, so the twelve steps visit each
                        // month once.
                        month = month == 12 ? 1 : month + 1;
                    }
                }
            }
            return sales;
        }

        /// <summary>
        /// Same walk as GetTimeBillingMultiPeriodTotalSales, but collects Units for each fiscal
        /// month.
        /// </summary>
        private decimal[] GetTimeBillingMultiPeriodSoldUnits(PFActivity activity, DateTime fromDate)
        {
            int lastFiscalMonth = AccountingProperties.LastFiscalMonth;
            int month = lastFiscalMonth == 12 ? 1 : lastFiscalMonth + 1;
            int fiscalYear = GetFinancialYear(fromDate);
            decimal[] soldUnits = new decimal[12];
            if (activity.TimeBillingTaskRegisters.Where(a => a.Year == fiscalYear).Any())
            {
                ICollection<PFTimeBillingTaskRegister> pftimeBillingTaskRegisterCollection =
                activity.TimeBillingTaskRegisters.Where(a => a.Year == fiscalYear)
                .FirstOrDefault().TimeBillingTaskRegister;
                for (int i = 1; i <= 12; i++)
                {
                    if (pftimeBillingTaskRegisterCollection.Count > 0)
                    {
                        soldUnits[i - 1] = pftimeBillingTaskRegisterCollection.Where(a => a.Month == month).FirstOrDefault().Units;
                        month = month == 12 ? 1 : month + 1;
                    }
                }
            }
            return soldUnits;
        }

        /// <summary>
        /// Same walk again, collecting CostOfSales for each fiscal month into slots 0 to 11.
        /// </summary>
        private decimal[] GetTimeBillingMultiPeriodCostOfSales(PFActivity activity, DateTime fromDate)
        {
            int lastFiscalMonth = AccountingProperties.LastFiscalMonth;
            int month = lastFiscalMonth == 12 ? 1 : lastFiscalMonth + 1;
            int fiscalYear = GetFinancialYear(fromDate);
            decimal[] costOfSales = new decimal[12];
            if (activity.TimeBillingTaskRegisters.Where(a => a.Year == fiscalYear).Any())
            {
                ICollection<PFTimeBillingTaskRegister> pftimeBillingTaskRegisterCollection =
                activity.TimeBillingTaskRegisters.Where(a => a.Year == fiscalYear)
                .FirstOrDefault().TimeBillingTaskRegister;
                for (int i = 1; i <= 12; i++)
                {
                    if (pftimeBillingTaskRegisterCollection.Count > 0)
                    {
                        costOfSales[i - 1] = pftimeBillingTaskRegisterCollection.Where(a => a.Month == month).FirstOrDefault().CostOfSales;
                        month = month == 12 ? 1 : month + 1;
                    }
                }
            }
            return costOfSales;
        }

        /// <summary>
        /// Passes the given job fields straight to RptJob in the same order.
        /// </summary>
        private static RptJob CreateJob(
            int id,
            string name,
            string identifier,
            string description,
            string contact,
            string manager,
            bool isTrackingReimbursements,
            bool isHeader,
            bool isVisible,
            DateTime? startDate,
            DateTime? endDate,
            double percentCompleted,
            string subJobOf,
            int? linkedCustomerCardId)
        {
            // Apart from linkedCustomerCardId, the arguments after subJobOf are fixed: 0, two
            // empty strings and three decimal zeros. Jobs made here therefore carry no values in
            // those positions.
            return new RptJob(
                id,
                name,
                identifier,
                description,
                contact,
                manager,
                isTrackingReimbursements,
                isHeader,
                isVisible,
                startDate,
                endDate,
                percentCompleted,
                subJobOf,
                0, 
                string.Empty, 
                linkedCustomerCardId, 
                string.Empty, 
                decimal.Zero, 
                decimal.Zero, 
                decimal.Zero);
        }
    }
}
