using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A cheque as the cheque printing list shows it.
    /// </summary>
    public class PrintingChequeSummary : IPrintingChequeSummary
    {
        public PrintingChequeSummary(decimal amount)
        {
            Amount = amount;
        }

        public int Id { get; set; }

        public int AccountId { get; set; }

        public bool ChequeAlreadyPrinted { get; set; }

        public string ChequeNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public string Payee { get; set; }

        public PrintingChequeType ChequeType { get; set; }

        public bool IsDeletable { get; set; }

        public decimal Amount { get; }

        /// <summary>The cheque number, by which a cheque number range selects.</summary>
        public string EventIdentifier => ChequeNumber;
    }
}
