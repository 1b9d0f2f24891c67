using System.Collections.Generic;

namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// A cheque paying a supplier, with the purchases it pays.
    /// </summary>
    public interface IFrmLaserChequePayable : IFrmLaserChequeSummary
    {
        IEnumerable<IFrmLaserChequePayableLine> LaserChequePayableLines { get; }
    }
}
