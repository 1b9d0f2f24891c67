namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// One month of the cash position estimate: what it opens with, what comes in and goes out, and what it closes with.
    /// </summary>
    public interface IBusinessInsightsCashPositionEstimateDetailSummary
    {
        /// <summary>Months after the first month of the estimate (0, 1 or 2).</summary>
        int MonthID { get; }

        decimal OpeningCashPosition { get; }

        decimal OutstandingInvoicesDue { get; }

        decimal RecurringIncome { get; }

        decimal OutstandingBillsDue { get; }

        decimal RecurringExpenses { get; }

        decimal Payroll { get; }

        /// <summary>Opening position plus invoices due and recurring income, less bills due, recurring expenses and payroll.</summary>
        decimal ClosingCashPosition { get; }
    }
}
