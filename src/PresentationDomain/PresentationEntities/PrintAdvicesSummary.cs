using System;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;

namespace VALNEVIK.Huxley.PresentationDomain.PresentationEntities
{
    /// <summary>
    /// A payment as the remittance advice print list shows it.
    /// </summary>
    public class PrintAdvicesSummary : IPrintAdvicesSummary
    {
        public int Id { get; set; }

        public int CardId { get; set; }

        public string Payee { get; set; }

        public string ChequeNumber { get; set; }

        public DateTime DateOccurred { get; set; }

        public decimal Amount { get; set; }

        public Guid Uid { get; set; }

        /// <summary>The cheque number, by which a number range selects.</summary>
        public string EventIdentifier => ChequeNumber;
    }
}
