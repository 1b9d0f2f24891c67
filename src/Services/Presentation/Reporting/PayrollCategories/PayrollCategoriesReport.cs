/*
 * Collects payroll amounts for a date range and exposes them by payroll category and account. The
 * constructor creates four empty registers. RunReport joins business events to employee payment
 * event lines, keeps payment events inside the range, and feeds each line to the register chosen
 * by its line type, keyed by payroll category and account. The Get*Activity methods and
 * HasActivity only read those registers, so they return nothing until RunReport has run.
 * PayrollCategoryReportActivity is the read-only account-and-amount pair handed back to callers.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.PayrollCategories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using VALNEVIK.Huxley.DataAccessLayer.Utilities;
    using VALNEVIK.Huxley.Presentation.API;
    using VALNEVIK.Huxley.Presentation.API.Reporting;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
    using VALNEVIK.Huxley.Services.Presentation.Core;

    [Serializable]
    public class PayrollCategoriesReport : Report, IPayrollCategoriesReport
    {
        /// <summary>
        /// One register for each kind of payroll line. Each is created once in the constructor and
        /// filled only by RunReport.
        /// </summary>
        private readonly TransactionsRegister<PayrollCategoriesReportKey> _salaryWageActivity;
        private readonly TransactionsRegister<PayrollCategoriesReportKey> _deductionActivity;
        private readonly TransactionsRegister<PayrollCategoriesReportKey> _superannuationActivity;
        private readonly TransactionsRegister<PayrollCategoriesReportKey> _taxActivity;

        internal TransactionsRegister<PayrollCategoriesReportKey> SalaryWageActivity
        {
            get
            {
                return _salaryWageActivity;
            }
        }

        internal TransactionsRegister<PayrollCategoriesReportKey> DeductionActivity
        {
            get
            {
                return _deductionActivity;
            }
        }

        internal TransactionsRegister<PayrollCategoriesReportKey> SuperannuationActivity
        {
            get
            {
                return _superannuationActivity;
            }
        }

        internal TransactionsRegister<PayrollCategoriesReportKey> TaxActivity
        {
            get
            {
                return _taxActivity;
            }
        }

        /// <summary>
        /// The registers start empty, so HasActivity stays false until RunReport adds lines.
        /// </summary>
        public PayrollCategoriesReport(DateTime fromDate, DateTime toDate) : base(fromDate, toDate, false)
        {
            _salaryWageActivity = new TransactionsRegister<PayrollCategoriesReportKey>();
            _deductionActivity = new TransactionsRegister<PayrollCategoriesReportKey>();
            _superannuationActivity = new TransactionsRegister<PayrollCategoriesReportKey>();
            _taxActivity = new TransactionsRegister<PayrollCategoriesReportKey>();
        }

        /// <summary>
        /// Creates a context from the factory, runs the query against it and disposes of it through
        /// the using block, even if the query throws.
        /// </summary>
        public void RunReport(Func<IEFFlatPresentationContext> createDataContext)
        {
            using (var dataContext = createDataContext.Invoke())
            {
                RunReport(dataContext);
            }
        }

        [PLTransformation(PLTransformationComplexity.S, PLTransformationStatus.Done)]
        internal void RunReport(IEFFlatPresentationContext dataContext)
        {
            var businessEvents = dataContext.GetTable<PFBusinessEvent>();
            var lines = dataContext.GetTable<PFEmployeePaymentEventLine>();
            var startDate = FromDate;
            // The window runs from the start of FromDate up to, but not including, the start of
            // the day after ToDate. A FromDate at 14:30 therefore still counts from 00:00 that
            // day, and every event on ToDate is included whatever its time.
            var dateAction = (DateTimeExtensions.StartOfDay(startDate));
            var endDate = ToDate;
            var dateAction1 = DateTimeExtensions.StartOfNextDay(endDate);
                   // Pairs each business event with its lines through RecordID =
                   // EmployeePaymentEventId. Only employee payment events inside the window are
                   // kept, and events flagged as 13th-period only when Include13Period is set.
                   var items =
                businessEvents.Join(lines, e => e.RecordID, line => line.EmployeePaymentEventId, (e, line) => new
                    {
                        e,
                        line
                    }).Where(
                        x =>
                        x.e.DateOccurred >= dateAction && x.e.DateOccurred < dateAction1 &&
                        (!x.e.DateOccurredIs13Period || Include13Period) &&
                        x.e.Type == PEmployeePaymentEvent.PEmployeePaymentEvent_TypeId)
                        .Select(x => x.line);
            
            // items is a deferred query, so each of the five loops enumerates it again under its
            // own line-type filter.
            var salaryWageLines = items.Where(line => line.Type == PEmployeePaymentEventLine.PEmployeePaymentEventLine_TypeId);
            foreach (var salaryWageActivity in salaryWageLines.Select(line => new {line.PayrollCategoryId, line.AccountId, line.Amount}))
            {
                // Every matching line must carry an account and an amount, because .Value on a
                // null nullable throws InvalidOperationException. Lines sharing a category and
                // account are added under equal keys, and the register decides how repeats
                // combine.
                _salaryWageActivity.Add(new PayrollCategoriesReportKey(salaryWageActivity.PayrollCategoryId, salaryWageActivity.AccountId.Value), 
                    salaryWageActivity.Amount.Value);
            }

            // Hourly wage lines go into the same salary and wage register as ordinary wage lines,
            // so GetSalaryWageActivity returns both kinds together.
            var hourlyLines = items.Where(line => line.Type == PEmployeePaymentEventHourlyWagesLine.PEmployeePaymentEventHourlyWagesLine_TypeId);
            foreach (var salaryWageActivity in hourlyLines.Select(line => new { line.PayrollCategoryId, line.AccountId, line.Amount }))
            {
                _salaryWageActivity.Add(new PayrollCategoriesReportKey(salaryWageActivity.PayrollCategoryId, salaryWageActivity.AccountId.Value),
                    salaryWageActivity.Amount.Value);
            }

            var deductionActivityLines = items.Where(line => line.Type == PEmployeePaymentEventDeductionLine.PEmployeePaymentEventDeductionLine_TypeId);
            foreach (var deductionActivity in deductionActivityLines.Select(line => new { line.PayrollCategoryId, line.AccountId, line.Amount }))
            {
                _deductionActivity.Add(new PayrollCategoriesReportKey(deductionActivity.PayrollCategoryId, deductionActivity.AccountId.Value),
                    deductionActivity.Amount.Value);
            }

            // The superannuation register receives only before-tax superannuation deduction lines.
            // Any other line type is not added to any register.
            var superannuationBeforeTaxActivityLines = items.Where(line => line.Type == PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine.PEmployeePaymentEventSuperannuationDeductionBeforeTaxLine_TypeId);
            foreach(var superannuationActivity in superannuationBeforeTaxActivityLines.Select(line => new { line.PayrollCategoryId, line.AccountId, line.Amount }))
            {
                _superannuationActivity.Add(new PayrollCategoriesReportKey(superannuationActivity.PayrollCategoryId, superannuationActivity.AccountId.Value),
                    superannuationActivity.Amount.Value);
            }

            var taxActivityLines = items.Where(line => line.Type == PEmployeePaymentEventTaxLine.PEmployeePaymentEventTaxLine_TypeId);
            foreach (var taxActivity in taxActivityLines.Select(line => new { line.PayrollCategoryId, line.AccountId, line.Amount }))
            {
                _taxActivity.Add(new PayrollCategoriesReportKey(taxActivity.PayrollCategoryId, taxActivity.AccountId.Value),
                    taxActivity.Amount.Value);
            }
        }

        /// <summary>
        /// Keeps the register entries whose key has the given payroll category and returns one
        /// activity for each, holding the key's account and the stored value. The result is lazy
        /// and reads the register when it is enumerated. An unknown category yields an empty
        /// sequence.
        /// </summary>
        private static IEnumerable<IPayrollCategoryReportActivity> GetActivities(TransactionsRegister<PayrollCategoriesReportKey> register, int payrollCategoryId)
        {
            return
                register.GetAllItems()
                    .Where(t => t.Key.PayrollCategoryId == payrollCategoryId)
                    .Select(n => new PayrollCategoryReportActivity(n.Key.AccountId, n.Value));
        }

        public IEnumerable<IPayrollCategoryReportActivity> GetSalaryWageActivity(int salaryWagePayrollCategoryId)
        {
            return GetActivities(_salaryWageActivity, salaryWagePayrollCategoryId);
        }

        public IEnumerable<IPayrollCategoryReportActivity> GetDeductionActivity(int deductionPayrollCategoryId)
        {
            return GetActivities(_deductionActivity, deductionPayrollCategoryId);
        }

        public IEnumerable<IPayrollCategoryReportActivity> GetSuperannuationActivity(int superannuationPayrollCategoryId)
        {
            return GetActivities(_superannuationActivity, superannuationPayrollCategoryId);
        }

        public IEnumerable<IPayrollCategoryReportActivity> GetTaxActivity(int taxPayrollCategoryId)
        {
            return GetActivities(_taxActivity, taxPayrollCategoryId);
        }

        /// <summary>
        /// True once any of the four registers holds at least one entry, whatever its amount.
        /// </summary>
        public bool HasActivity()
        {
            return _salaryWageActivity.GetAllItems().Any()
                   || _superannuationActivity.GetAllItems().Any()
                   || _taxActivity.GetAllItems().Any()
                   || _deductionActivity.GetAllItems().Any();
        }
    }

    /// <summary>
    /// Read-only result pair. The private setters mean account and amount are fixed when
    /// GetActivities creates the object.
    /// </summary>
    [Serializable]
    internal class PayrollCategoryReportActivity:IPayrollCategoryReportActivity
    {
        public PayrollCategoryReportActivity(int accountId, decimal amount)
        {
            AccountId = accountId;
            Amount = amount;
        }

        public int AccountId { get; private set; }
        public decimal Amount { get; private set; }
    }
}
