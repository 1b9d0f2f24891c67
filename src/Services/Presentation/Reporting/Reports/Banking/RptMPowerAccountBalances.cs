/*
 * Serializable report row pairing a record id with a transaction date; it holds no amount.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    [Serializable]
    public class RptMPowerAccountBalances : IRptMPowerAccountBalances
    {
        public int Id { get; set; }

        public DateTime TransactionDate { get; set; }
    }
}
