using System;

namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A cheque as the cheque printing list shows it; its identifier is the cheque number.
    /// </summary>
    public interface IPrintingChequeSummary : IEventIdentifierSearchable
    {
        int Id { get; }

        int AccountId { get; }

        bool ChequeAlreadyPrinted { get; }

        string ChequeNumber { get; }

        DateTime DateOccurred { get; }

        string Payee { get; }

        PrintingChequeType ChequeType { get; }

        bool IsDeletable { get; }

        decimal Amount { get; }
    }
}
