/*
 * Builds the line items printed on a receipt for one payment-receiving business event. Two queries
 * join the event to its lines by parent id and filter on the event id and receipt type: one keeps
 * lines that pay sales, the other keeps lines that pay sale orders. Each query is loaded into
 * memory and then mapped to FrmReceiptsLines. The two lists are merged with Union, which drops
 * duplicates according to FrmReceiptsLines equality.
 */
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Receipts;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Services.Presentation.Reporting.Forms.Receipts;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationSalesRepository
    {
        /// <summary>
        /// Returns an empty list when no event matches both eventId and receiptType. Each query
        /// calls ToList before Select, so the null checks, the date formatting and the string
        /// choices run in memory rather than inside the database query.
        /// </summary>
        private static IEnumerable<IFrmReceiptsLines> GetReceiptsLinesForReceivePayment(IEFFlatPresentationContext dc, int receiptType, int eventId)
        {
            //Expression 1 - View backing query for lines paying sales
            var result = (from bevent in dc.GetTable<PFBusinessEvent>()
                          join line in dc.GetTable<PFBusinessEventLine>() on bevent.RecordID equals line.ParentBusinessEventId
                          where bevent.RecordID == eventId
                          where bevent.Type == receiptType
                          where line.Type == PReceivePaymentToSaleEventLine.PReceivePaymentToSaleEventLine_TypeId
                          select new
                          {
                              // A line with no sale event, or with SaleOrigin 2, is printed as
                              // "Finance Charges" with an empty date and a 0.00 total. Otherwise
                              // the total is the cached amount plus the cached tax: for example,
                              // 100.00 + 7.50 gives 107.50. If either cached value is null, the
                              // total is null.
                              line.Amount,
                              line.SaleEvent
                          })
                          .ToList()
                          .Select(a => new FrmReceiptsLines(
                              a.Amount,
                              //Document Description
                              (a.SaleEvent == null || a.SaleEvent.SaleOrigin == 2)
                                  ? "Finance Charges"
                                  : a.SaleEvent.Description,
                              //Transaction Date
                              (a.SaleEvent == null || a.SaleEvent.SaleOrigin == 2)
                                  ? string.Empty
                                  : Convert.ToString(a.SaleEvent.DateOccurred.ToShortDateString()),
                              //Transaction Total
                              (a.SaleEvent == null || a.SaleEvent.SaleOrigin == 2)
                                  ? 0.00m
                                  : (a.SaleEvent.CachedAmount != null && a.SaleEvent.CachedTaxAmount != null)
                                      ? a.SaleEvent.CachedAmount.Value + a.SaleEvent.CachedTaxAmount.Value
                                      : (decimal?)null))
                          .ToList<IFrmReceiptsLines>();

            //Expression 2 - View backing query for lines paying sale orders
            var result2 = (from bevent in dc.GetTable<PFBusinessEvent>()
                           join line in dc.GetTable<PFBusinessEventLine>() on bevent.RecordID equals line.ParentBusinessEventId
                           where bevent.RecordID == eventId
                           where bevent.Type == receiptType
                           where line.Type == PReceivePaymentToSaleOrderLine.PReceivePaymentToSaleOrderLine_TypeId
                           select new
                           {
                               // A line with no sale order gets an empty description, an empty
                               // date and a 0.00 total. Otherwise the total is the order's cached
                               // amount plus its cached tax: for example, 200.00 + 16.00 gives
                               // 216.00.
                               line.Amount,
                               line.SaleOrder
                           })
                          .ToList()
                          .Select(b => new FrmReceiptsLines(
                              //Amount to Pay
                              b.Amount,
                              //Document Description
                              (b.SaleOrder != null) ? b.SaleOrder.Description : string.Empty,
                              //Transaction Date
                              (b.SaleOrder != null) ? Convert.ToString(b.SaleOrder.DateOccurred.ToShortDateString()) : string.Empty,
                              //Transaction Total
                              (b.SaleOrder != null) ? b.SaleOrder.CachedAmount + b.SaleOrder.CachedTaxAmount : 0.00m))
                          .ToList<IFrmReceiptsLines>();

            //Return the union of results.
            return result.Union<IFrmReceiptsLines>(result2).ToList<IFrmReceiptsLines>();
        }
    }
}
