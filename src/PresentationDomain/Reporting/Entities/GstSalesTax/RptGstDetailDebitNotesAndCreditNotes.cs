using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;

namespace VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.GstSalesTax
{
    /// <summary>
    /// An adjustment note under one tax code: a sale that credits a customer or a purchase that a
    /// supplier credits, with its value and tax.
    /// </summary>
    [Serializable]
    public class RptGstDetailDebitNotesAndCreditNotes : IRptGstDetailDebitNotesAndCreditNotes
    {
        public int Id { get; set; }

        public int EventId { get; set; }

        public DateTime Date { get; set; }

        public string IDNumber { get; set; }

        public string CardName { get; set; }

        public string Memo { get; set; }

        /// <summary>True for a credit note to a customer, false for a debit note from a supplier.</summary>
        public bool IsSale { get; set; }

        public int TaxId { get; set; }

        public string TaxCode { get; set; }

        public decimal Rate { get; set; }

        /// <summary>The value of the note's lines under the tax code, tax excluded.</summary>
        public decimal Amount { get; set; }

        public decimal TaxAmount { get; set; }
    }
}
