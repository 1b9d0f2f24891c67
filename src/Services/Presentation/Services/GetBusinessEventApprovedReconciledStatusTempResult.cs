/*
 * Data holder pairing an optional reconciled date with an optional bank feed transaction id.
 */
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    internal class GetBusinessEventApprovedReconciledStatusTempResult
    {
        public DateTime? ReconciledDate { get; set; }
        public int? BankFeedTransactionId { get; set; }
    }
}
