/*
 * Extends the customer sale summary with a line amount, job and billing address for one customer
 * row. The row can be built from a record tuple, a business event, a sale quote or a sale order.
 */
using System;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Cards;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Jobs;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Sales;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Sales
{
    [Serializable]
    public class RptGISCustomer : RptCustomerSaleSummary, IRptGISCustomer
    {
        #region Constructors

        /// <summary>
        /// Every constructor passes its arguments straight to the base class, so the properties
        /// added here stay null until they are set after construction.
        /// </summary>
        public RptGISCustomer(int recordId, string eventId, int cardId, DateTime dateOccured)
            : base(recordId,eventId,cardId, dateOccured)
        {
        }

        public RptGISCustomer(PFBusinessEvent evt) : base(evt)
        {
        }

        public RptGISCustomer(PFSaleQuote evt) : base(evt)
        {
        }

        public RptGISCustomer(PFSaleOrder evt) : base(evt)
        {           
        }

        #endregion

        #region IRptGISCustomer Members
        public IAmount LineAmount { get; set; }
        public int? JobId { get; set; }
        public IRptJob Job { get; set; }
        public IRptAddresses BillingAddress { get; set; }
        #endregion
    }
}
