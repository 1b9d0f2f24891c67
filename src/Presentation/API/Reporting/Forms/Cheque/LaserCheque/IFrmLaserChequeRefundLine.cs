using System;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// An invoice that a refund cheque refunds.
    /// </summary>
    public interface IFrmLaserChequeRefundLine
    {
        decimal? AllocationAmount { get; }

        string InvoiceNo { get; }

        DateTime? InvoiceDate { get; }

        int Id { get; }
    }
}
