/*
 * Serializable record of one employee pay allocation for reports, implementing
 * IRptEmployeePayAllocation. It holds an AllocationType, an amount, and the bank details and
 * statement text for that allocation.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.API.Entities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Cards
{
    [Serializable]
    public class RptEmployeePayAllocation : IRptEmployeePayAllocation
    {
        // --------------------------
        // Properties
        // --------------------------
        #region IRptEmployeePayAllocation Members

        public int Id { get; set; }

        public AllocationType Type { get; set; }

        /// <summary>
        /// A plain decimal, so an unset amount reads as 0 rather than null.
        /// </summary>
        public decimal Amount { get; set; }

        public string BSBNumber { get; set; }

        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        public string StatementText { get; set; }
        #endregion
    }
}
