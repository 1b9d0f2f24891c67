using System;
using VALNEVIK.Huxley.API.Services.Core;

namespace VALNEVIK.Huxley.Presentation.API.Reporting
{
    /// <summary>
    /// Runs the reports that are built in memory from the company file's transactions and returns
    /// them filled.
    /// </summary>
    public interface IReportRunnerService : IService
    {
        IGSTReport GetGSTReport(DateTime fromDate, DateTime toDate, bool include13Period, bool isAccrual);

        IAccountTransactionsReport GetAccountTransactionsReport(DateTime fromDate, DateTime toDate, bool include13Period, bool isAccrual, bool iUseSimplifiedTaxSystem, DateTime? dateOfEnteringSimplifiedTaxSystem);

        IPayrollCategoriesReport GetPayrollCategoriesReport(DateTime fromDate, DateTime toDate);
    }
}
