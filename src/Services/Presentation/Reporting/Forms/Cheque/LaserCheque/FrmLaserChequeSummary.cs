/*
 * Holds the header fields that the cheque kinds in this namespace inherit: the paying company's
 * contact details and tax identifiers, the payee and card fields, and the cheque number, date,
 * memo and amount. Subclasses add their own lines and extras, so a cheque form can read this
 * common part whatever the kind.
 */
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Cheque.LaserCheque
{
    [Serializable]
    public class FrmLaserChequeSummary : IFrmLaserChequeSummary
    {
        public String ABN { get; set; }
        public String ABNBranch { get; set; }
        public String ACN { get; set; }
        /// <summary>
        /// The amount exists as this nullable decimal and also as the text properties
        /// AmountInEnglish and AmountInNumeric. This class derives neither text from the number, so
        /// the producer has to set all three consistently.
        /// </summary>
        public Decimal? ChequeAmount { get; set; }
        public String ChequeNumber { get; set; }
        public DateTime? Date { get; set; }
        public String Memo { get; set; }
        public String SalesTaxNumber { get; set; }

        public string AmountInEnglish { get; set; }

        public string CompanyName { get; set; }

        public int Id { get; set; }

        public string CompanyAddress { get; set; }

        public string CompanyEmail { get; set; }

        public string CompanyFax { get; set; }

        public string CompanyPhone { get; set; }

        public string CompanyTradingName { get; set; }

        public string ContactName { get; set; }

        public string Country { get; set; }

        public string NoteFromCard { get; set; }

        public string Payee { get; set; }
        public string Addr2Country { get; set; }
        public string Addr3Country { get; set; }
        public string Addr4Country { get; set; }
        public string Addr5Country { get; set; }
        public string AmountInNumeric { get; set; }
        public string CardCustomField1 { get; set; }
        public string CardCustomField2 { get; set; }
        public string CardCustomField3 { get; set; }
        public string CardCustomList1 { get; set; }
        public string CardCustomList2 { get; set; }
        public string CardCustomList3 { get; set; }
        public string CardID { get; set; }
    }
}
