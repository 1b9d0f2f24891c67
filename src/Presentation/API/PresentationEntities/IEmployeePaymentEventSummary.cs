using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A pay of an employee as the print and email lists show it.
    /// </summary>
    public interface IEmployeePaymentEventSummary
    {
        int Id { get; }

        int CardId { get; }

        string Number { get; }

        string CardName { get; }

        DateTime Date { get; }

        decimal? Amount { get; }

        string EmailAddress { get; }

        Guid Uid { get; }
    }
}
