/*
 * Builds Entity Framework queries that turn the stored lines of one employee payment event into
 * FrmLaserChequePayChequeLine rows, with one query for each line subtype. Every query follows the
 * same path: it narrows the shared line table to one subtype with OfType, inner-joins it to the
 * payroll category table on PayrollCategoryId = RecordID, filters on the given event id, and
 * projects the pair into a cheque line. The queries differ in which category subtype they join,
 * how they sign Amount and DeductionAmount, and which of Hours, Rate and WagesAmount they fill.
 * Each query is exposed as a static delegate field. Nothing runs against the database until the
 * caller enumerates the returned IQueryable.
 */
using System;
using System.Linq;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Utilities.Context;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    /// <summary>
    /// Holds no state of its own; each query reads through the context passed to it, so a caller
    /// can compose or combine the results on that same context before executing them.
    /// </summary>
    internal static class PayrollQueries
    {
        /// <summary>
        /// Each field is a method-group conversion of the private query method below it, so callers
        /// can pass a query around as a value; every delegate takes the context and an employee
        /// payment event id.
        /// </summary>
        public static readonly Func<IEFPresentationContext, int, IQueryable<FrmLaserChequePayChequeLine>>
            GetTaxLine = TaxLineQuery;

        public static readonly Func<IEFPresentationContext, int, IQueryable<FrmLaserChequePayChequeLine>>
            GetEventLine = EventLineQuery;

        public static readonly Func<IEFPresentationContext, int, IQueryable<FrmLaserChequePayChequeLine>>
            GetEntitlementLine = EntitlementLineQuery;

        public static readonly Func<IEFPresentationContext, int, IQueryable<FrmLaserChequePayChequeLine>>
            GetDeductionLine = DeductionLineQuery;

        public static readonly Func<IEFPresentationContext, int, IQueryable<FrmLaserChequePayChequeLine>>
            GetHourlyWagesLine = HourlyWagesLineQuery;

        public static readonly Func<IEFPresentationContext, int, IQueryable<FrmLaserChequePayChequeLine>>
            GetSuperannuationDeductionAfterTaxLine = SuperannuationDeductionAfterTaxLineQuery;

        public static readonly Func<IEFPresentationContext, int, IQueryable<FrmLaserChequePayChequeLine>>
            GetSuperannuationDeductionBeforeTaxLine = SuperannuationDeductionBeforeTaxLineQuery;

        public static readonly Func<IEFPresentationContext, int, IQueryable<FrmLaserChequePayChequeLine>>
            GetSuperannuationExpenseLine = SuperannuationExpenseLineQuery;


        /// <summary>
        /// Maps tax lines as money taken out of the pay: Amount is the stored amount negated and
        /// DeductionAmount is the stored amount, so a stored 120 gives Amount -120 and
        /// DeductionAmount 120.
        /// </summary>
        private static IQueryable<FrmLaserChequePayChequeLine> TaxLineQuery(
            IEFPresentationContext dataContext,
            int employeePaymentEventId)
        {
            // The join is an inner join, so a tax line whose PayrollCategoryId matches no category
            // record is dropped rather than returned with an empty description; Hours, Rate and
            // WagesAmount are set to null because tax carries no time or rate.
            return dataContext
                .GetTable<PEmployeePaymentEventLineBase>()
                .OfType<PEmployeePaymentEventTaxLine>()
                .Join(
                      dataContext
                          .GetTable<PPayrollCategoryBase>(),
                      epel => epel.PayrollCategoryId,
                      pc => pc.RecordID,
                      (epel, pc) => new
                                    {
                                        epel,
                                        pc
                                    })
                .Where(x => x.epel
                                .EmployeePaymentEventId == employeePaymentEventId)
                .Select(x => new FrmLaserChequePayChequeLine
                             {
                                 PayrollCategoryId = x.epel.PayrollCategoryId,
                                 Amount = -x.epel.Amount,
                                 DeductionAmount = x.epel.Amount,
                                 Hours = null,
                                 PayrollCategory = x.pc.Description,
                                 Rate = null,
                                 Type = x.pc.Type,
                                 WagesAmount = null,
                                 YTDAmount = 0
                             });
        }

        /// <summary>
        /// Maps the lines whose runtime type is PEmployeePaymentEventLine itself; OfType also
        /// admits further subclasses of that type, unlike the sibling queries that each target one
        /// concrete subtype.
        /// </summary>
        private static IQueryable<FrmLaserChequePayChequeLine> EventLineQuery(
            IEFPresentationContext dataContext,
            int employeePaymentEventId)
        {
            // Amount keeps the stored sign and is copied into WagesAmount as well, so a stored 500
            // shows as 500 in both; DeductionAmount and Rate are not assigned here and keep
            // whatever the row type starts with.
            return dataContext
                .GetTable<PEmployeePaymentEventLineBase>()
                .OfType<PEmployeePaymentEventLine>()
                .Join(
                      dataContext
                          .GetTable<PPayrollCategoryBase>(),
                      epel => epel.PayrollCategoryId,
                      pc => pc.RecordID,
                      (epel, pc) => new
                                    {
                                        epel,
                                        pc
                                    })
                .Where(x => x.epel
                                .EmployeePaymentEventId == employeePaymentEventId)
                .Select(x => new FrmLaserChequePayChequeLine
                             {
                                 PayrollCategoryId = x.epel.PayrollCategoryId,
                                 Amount = x.epel.Amount,
                                 Hours = null,
                                 PayrollCategory = x.pc.Description,
                                 Type = x.pc.Type,
                                 WagesAmount = x.epel.Amount,
                                 YTDAmount = 0
                             });
        }

        /// <summary>
        /// Produces lines that report only hours, for example leave balances, with Amount and
        /// DeductionAmount fixed at 0 so they add nothing to any monetary total built from these
        /// rows.
        /// </summary>
        private static IQueryable<FrmLaserChequePayChequeLine> EntitlementLineQuery(
            IEFPresentationContext dataContext,
            int employeePaymentEventId)
        {
            // The category side is also narrowed to PEntitlementPayrollCategory, so an entitlement
            // line whose category is stored as another subtype does not appear.
            return dataContext
                .GetTable<PEmployeePaymentEventLineBase>()
                .OfType<PEmployeePaymentEventEntitlementLine>()
                .Join(
                      dataContext
                          .GetTable<PPayrollCategoryBase>()
                          .OfType<PEntitlementPayrollCategory>(),
                      epel => epel.PayrollCategoryId,
                      pc => pc.RecordID,
                      (epel, pc) => new
                                    {
                                        epel,
                                        pc
                                    })
                .Where(x => x.epel.EmployeePaymentEventId == employeePaymentEventId)
                .Select(x => new FrmLaserChequePayChequeLine
                             {
                                 PayrollCategoryId = x.epel.PayrollCategoryId,
                                 Amount = 0,
                                 DeductionAmount = 0,
                                 Hours = x.epel.Hours,
                                 PayrollCategory = x.pc.Description,
                                 Type = x.pc.Type,
                                 YTDAmount = 0
                             });
        }

        /// <summary>
        /// Uses the same sign rule as the tax query: the stored amount is negated into Amount and
        /// kept positive in DeductionAmount; Rate and WagesAmount are left unassigned.
        /// </summary>
        private static IQueryable<FrmLaserChequePayChequeLine> DeductionLineQuery(
            IEFPresentationContext dataContext,
            int employeePaymentEventId)
        {
            // Returns only PEmployeePaymentEventDeductionLine rows for the event, joined to their
            // category for the description and Type.
            return dataContext
                .GetTable<PEmployeePaymentEventLineBase>()
                .OfType<PEmployeePaymentEventDeductionLine>()
                .Join(
                      dataContext
                          .GetTable<PPayrollCategoryBase>(),
                      epel => epel.PayrollCategoryId,
                      pc => pc.RecordID,
                      (epel, pc) => new
                                    {
                                        epel,
                                        pc
                                    })
                .Where(x => x.epel
                                .EmployeePaymentEventId == employeePaymentEventId)
                .Select(x => new FrmLaserChequePayChequeLine
                             {
                                 PayrollCategoryId = x.epel.PayrollCategoryId,
                                 Amount = -x.epel.Amount,
                                 DeductionAmount = x.epel.Amount,
                                 Hours = null,
                                 PayrollCategory = x.pc.Description,
                                 Type = x.pc.Type,
                                 YTDAmount = 0
                             });
        }

        /// <summary>
        /// Hourly lines carry both money and time; Amount keeps the stored sign while
        /// DeductionAmount is its negation, the reverse of the deduction-style queries.
        /// </summary>
        private static IQueryable<FrmLaserChequePayChequeLine> HourlyWagesLineQuery(
            IEFPresentationContext dataContext,
            int employeePaymentEventId)
        {
            // Rate is Amount divided by Hours, computed in the database and passed through
            // DbFunctions.ConvertToDecimal with 31 and 6. It is null when either Amount or Hours
            // is 0, which keeps the database from dividing by zero. For example, Amount 250 and
            // Hours 10 give Rate 25; Amount 250 and Hours 0 give a null Rate.
            return dataContext
                .GetTable<PEmployeePaymentEventLineBase>()
                .OfType<PEmployeePaymentEventHourlyWagesLine>()
                .Join(
                      dataContext
                          .GetTable<PPayrollCategoryBase>(),
                      epel => epel.PayrollCategoryId,
                      pc => pc.RecordID,
                      (epel, pc) => new
                                    {
                                        epel,
                                        pc
                                    })
                .Where(x => x.epel
                                .EmployeePaymentEventId == employeePaymentEventId)
                .Select(x => new FrmLaserChequePayChequeLine
                             {
                                 PayrollCategoryId = x.epel.PayrollCategoryId,
                                 Amount = x.epel.Amount,
                                 DeductionAmount = -x.epel.Amount,
                                 Hours = x.epel.Hours,
                                 PayrollCategory = x.pc.Description,
                                 Rate = x.epel.Amount != 0 && x.epel.Hours != 0
                                            ? (decimal?)DbFunctions
                                                         .ConvertToDecimal(
                                                                           (x
                                                                                        .epel.Amount /
                                                                                    x.epel.Hours),
                                                                           31,
                                                                           6)
                                            : null,
                                 Type = x.pc.Type,
                                 YTDAmount = 0
                             });
        }

        /// <summary>
        /// After-tax superannuation deductions are signed like any other deduction: Amount negated,
        /// DeductionAmount positive, Hours null, and Rate and WagesAmount not assigned.
        /// </summary>
        private static IQueryable<FrmLaserChequePayChequeLine> SuperannuationDeductionAfterTaxLineQuery(
            IEFPresentationContext dataContext,
            int employeePaymentEventId)
        {
            // Only PEmployeePaymentEventSuperannuationDeductionAfterTaxLine rows are read, so
            // before-tax contributions are returned only by the query that follows.
            return dataContext
                .GetTable<PEmployeePaymentEventLineBase>()
                .OfType<PEmployeePaymentEventSuperannuationDeductionAfterTaxLine>()
                .Join(
                      dataContext
                          .GetTable<PPayrollCategoryBase>(),
                      epel => epel.PayrollCategoryId,
                      pc => pc.RecordID,
                      (epel, pc) => new
                                    {
                                        epel,
                                        pc
                                    })
                .Where(x => x.epel
                                .EmployeePaymentEventId == employeePaymentEventId)
                .Select(x => new FrmLaserChequePayChequeLine
                             {
                                 PayrollCategoryId = x.epel.PayrollCategoryId,
                                 Amount = -x.epel.Amount,
                                 DeductionAmount = x.epel.Amount,
                                 Hours = null,
                                 PayrollCategory = x.pc.Description,
                                 Type = x.pc.Type,
                                 YTDAmount = 0
                             });
        }

        /// <summary>
        /// Before-tax superannuation deductions get the same projection as the after-tax ones; only
        /// the line subtype selected by OfType differs, so a caller that needs the two apart must
        /// run the two queries separately.
        /// </summary>
        private static IQueryable<FrmLaserChequePayChequeLine> SuperannuationDeductionBeforeTaxLineQuery(
            IEFPresentationContext dataContext,
            int employeePaymentEventId)
        {
            // Joins against every payroll category subtype, not only superannuation categories, so
            // the description and Type come from whichever category the line references.
            return dataContext
                .GetTable<PEmployeePaymentEventLineBase>()
                .OfType<PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine>()
                .Join(
                      dataContext
                          .GetTable<PPayrollCategoryBase>(),
                      epel => epel.PayrollCategoryId,
                      pc => pc.RecordID,
                      (epel, pc) => new
                                    {
                                        epel,
                                        pc
                                    })
                .Where(x => x.epel.EmployeePaymentEventId == employeePaymentEventId)
                .Select(x => new FrmLaserChequePayChequeLine
                             {
                                 PayrollCategoryId = x.epel.PayrollCategoryId,
                                 Amount = -x.epel.Amount,
                                 DeductionAmount = x.epel.Amount,
                                 Hours = null,
                                 PayrollCategory = x.pc.Description,
                                 Type = x.pc.Type,
                                 YTDAmount = 0
                             });
        }

        /// <summary>
        /// Expense lines keep the stored sign in Amount and put its negation in DeductionAmount, as
        /// the hourly wages query does, with Hours, Rate and WagesAmount all null.
        /// </summary>
        private static IQueryable<FrmLaserChequePayChequeLine> SuperannuationExpenseLineQuery(
            IEFPresentationContext dataContext,
            int employeePaymentEventId)
        {
            // The category side is narrowed to PSuperannuationExpensePayrollCategory, and the
            // filter also requires the line's ExpenseAccountId to equal the category's. An expense
            // line posted to a different account than its category names is therefore left out.
            // For example, a line on account 7 whose category names account 9 produces no row.
            return dataContext
                .GetTable<PEmployeePaymentEventLineBase>()
                .OfType<PEmployeePaymentEventSuperannuationExpenseLine>()
                .Join(
                      dataContext
                          .GetTable<PPayrollCategoryBase>()
                          .OfType<PSuperannuationExpensePayrollCategory>(),
                      epel => epel.PayrollCategoryId,
                      pc => pc.RecordID,
                      (epel, pc) => new
                                    {
                                        epel,
                                        pc
                                    })
                .Where(x => x.epel.EmployeePaymentEventId == employeePaymentEventId &&
                            x.epel.ExpenseAccountId == x.pc.ExpenseAccountId)
                .Select(x => new FrmLaserChequePayChequeLine
                             {
                                 PayrollCategoryId = x.epel.PayrollCategoryId,
                                 Amount = x.epel.Amount,
                                 DeductionAmount = -x.epel.Amount,
                                 Hours = null,
                                 PayrollCategory = x.pc.Description,
                                 Rate = null,
                                 Type = x.pc.Type,
                                 WagesAmount = null,
                                 YTDAmount = 0
                             });
        }
    }
}
