namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Invoices.Base
{
    /// <summary>
    /// What every line of a printed invoice has.
    /// </summary>
    public interface IFrmInvoiceLineBase
    {
        int LineNumber { get; set; }

        string Description { get; set; }

        InvLineType LineType { get; set; }

        decimal? ExAmount { get; set; }

        decimal? IncAmount { get; set; }
    }
}
