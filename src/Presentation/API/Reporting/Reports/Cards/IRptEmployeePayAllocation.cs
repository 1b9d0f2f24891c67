using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards
{
    /// <summary>
    /// How an employee's pay is split over bank accounts or cash.
    /// </summary>
    public interface IRptEmployeePayAllocation
    {
        int Id { get; }

        AllocationType Type { get; }

        decimal Amount { get; }

        string BSBNumber { get; }

        string AccountNumber { get; }

        string AccountName { get; }

        string StatementText { get; }
    }
}
