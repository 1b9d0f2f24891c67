using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A payment as the remittance advice print list shows it; its identifier is the cheque number.
    /// </summary>
    public interface IPrintAdvicesSummary : IEventIdentifierSearchable
    {
        int Id { get; }

        int CardId { get; }

        string Payee { get; }

        string ChequeNumber { get; }

        DateTime DateOccurred { get; }

        decimal Amount { get; }

        Guid Uid { get; }
    }
}
