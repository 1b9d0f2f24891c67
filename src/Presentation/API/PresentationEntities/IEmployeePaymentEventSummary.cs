using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A pay of an employee as the print and email lists show it.
    /// </summary>
    public interface IEmployeePaymentEventSummary : IEventIdentifierSearchable
    {
        int Id { get; }

        int CardId { get; }

        string CardName { get; }

        DateTime Date { get; }

        decimal? Amount { get; }

        string EmailAddress { get; }

        Guid Uid { get; }
    }
}
