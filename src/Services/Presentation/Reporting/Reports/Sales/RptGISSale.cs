/*
 * Extends the item sale summary with a job, billing address and currency for one sale row. The row
 * is built from a sale event, quote or order, and each constructor only forwards to the base
 * class.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptGISSale : RptItemSaleSummary, IRptGISSale
    {
        #region Constructors

        /// <summary>
        /// Being private, this constructor lets only code inside the class create an instance
        /// without an event; the added properties start null in every case.
        /// </summary>
        private RptGISSale()
        {
        }

        public RptGISSale(PSaleEvent evt)
            : base(evt)
        {
        }

        public RptGISSale(PSaleQuote evt)
            : base(evt)
        {
        }

        public RptGISSale(PSaleOrder evt)
            : base(evt)
        {
        }

        #endregion

        #region IRptGISSale Implementation

        public int? JobId { get; set; }
        public IRptJob Job { get; set; }
        public IRptAddresses BillingAddress { get; set; }
        public IRptCurrency Currency { get; set; }
        #endregion
    }
}
