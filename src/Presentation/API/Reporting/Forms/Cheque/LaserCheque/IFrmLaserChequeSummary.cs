using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// What every laser cheque form prints: the company, the payee, the cheque and its amount.
    /// </summary>
    public interface IFrmLaserChequeSummary
    {
        String ABN { get; }

        String ABNBranch { get; }

        String ACN { get; }

        Decimal? ChequeAmount { get; }

        String ChequeNumber { get; }

        DateTime? Date { get; }

        String Memo { get; }

        String SalesTaxNumber { get; }

        string AmountInEnglish { get; }

        string CompanyName { get; }

        int Id { get; }

        string CompanyAddress { get; }

        string CompanyEmail { get; }

        string CompanyFax { get; }

        string CompanyPhone { get; }

        string CompanyTradingName { get; }

        string ContactName { get; }

        string Country { get; }

        string NoteFromCard { get; }

        string Payee { get; }

        string Addr2Country { get; }

        string Addr3Country { get; }

        string Addr4Country { get; }

        string Addr5Country { get; }

        string AmountInNumeric { get; }

        string CardCustomField1 { get; }

        string CardCustomField2 { get; }

        string CardCustomField3 { get; }

        string CardCustomList1 { get; }

        string CardCustomList2 { get; }

        string CardCustomList3 { get; }

        string CardID { get; }
    }
}
