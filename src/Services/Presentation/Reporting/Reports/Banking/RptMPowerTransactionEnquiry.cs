/*
 * Serializable report row carrying only a record id and a transaction date, with no logic of its
 * own.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    [Serializable]
    public class RptMPowerTransactionEnquiry : IRptMPowerTransactionEnquiry
    {
        public int Id { get; set; }

        public DateTime TransactionDate { get; set; }
    }
}
