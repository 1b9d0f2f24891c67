using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// An employee's pay as a pay run holds it before it is recorded.
    /// </summary>
    public interface IEmployeePaymentTemplateSummary
    {
        int Id { get; }

        int PayRunId { get; }

        int CardId { get; }

        string EmployeeName { get; }

        string TransactionNumber { get; }

        string Memo { get; }

        decimal NetAmount { get; }

        int EmployeePaymentMethod { get; }

        bool IsActive { get; }
    }
}
