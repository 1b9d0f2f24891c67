using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A refund cheque with the invoices it refunds.
    /// </summary>
    public interface IFrmLaserChequeRefund : IFrmLaserChequeSummary
    {
        string Category { get; }

        IEnumerable<IFrmLaserChequeRefundLine> LaserChequeRefundLines { get; }
    }
}
