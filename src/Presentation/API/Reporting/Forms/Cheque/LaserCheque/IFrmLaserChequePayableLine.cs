using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A purchase that a supplier cheque pays.
    /// </summary>
    public interface IFrmLaserChequePayableLine
    {
        decimal? AllocationAmount { get; }

        string Category { get; }

        DateTime? InvoiceDate { get; }

        decimal? InvoiceDebitMemos { get; }

        string InvoiceDebitMemosWithLabel { get; }

        decimal? InvoiceDiscounts { get; }

        string InvoiceDiscountsWithLabel { get; }

        decimal? InvoicePayments { get; }

        decimal? InvoiceTotalAmount { get; }

        decimal? InvoiceTotalDebits { get; }

        string PurchaseNo { get; }

        string PurchaseNoWithLabel { get; }

        string SuppliersNo { get; }

        string SuppliersNoWithLabel { get; }

        int Id { get; }
    }
}
