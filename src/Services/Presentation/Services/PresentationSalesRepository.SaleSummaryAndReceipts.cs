/*
 * Reads sale, receive-payment and receipt data from the flat EF presentation context and shapes it
 * into summary objects for forms and reports. The two list methods each filter business events by
 * a single type id and materialize the rows before the context is disposed. GetReceiptsSummary
 * loads an account lookup once, maps each requested event to a receipt type id by its business
 * domain type, and passes the shared context and lookup to per-event builders. GetReceiptsLines
 * routes to one line builder per receipt type, and GetPaymentNumber turns an event's payment
 * details into a displayable reference.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Dynamic;
using System.Globalization;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.API.Services;
using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
using VALNEVIK.Huxley.Presentation.Entities;
using VALNEVIK.Huxley.Presentation.Entities.EF;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.Utilities;
using SD.LLBLGen.Pro.ORMSupportClasses;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms;
using VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Receipts;
using VALNEVIK.Huxley.Services.Presentation.Services;
using VALNEVIK.Huxley.Domain.LLBLGen;
using VALNEVIK.Huxley.Utilities.Context;
using VALNEVIK.Huxley.API.Entities.Events;

namespace VALNEVIK.Huxley.Services.Presentation.Services
{
    public partial class PresentationSalesRepository
    {
        //EF Project - Apply EF to services - GetSaleSummary
        public IEnumerable<ISaleSummary> GetSaleSummary()
        {
            using (IEFFlatPresentationContext dc = CreateEFFlatDataContext())
            {
                var query = (from sale in dc.GetTable<PFBusinessEvent>()
                    where sale.Type == PSaleEvent.PSaleEvent_TypeId
                    select new SaleSummary(sale.RecordID, sale.CachedAmount.GetValueOrDefault(),
                        sale.CardId.Value, sale.Memo, sale.CategoryId, sale.DateOccurred,
                        sale.Description));
                // ToList runs the query while the context is still open; returning the deferred
                // query would make enumeration fail after the using block disposes the context.
                return query.ToList();
            }
        }
        
        public static string GetMonthName(DateTime? stmtDate, int iValue)
        {
            // A parameterless DateTimeFormatInfo uses invariant-culture names, so the result is
            // the English abbreviation whatever the current culture is.
            DateTimeFormatInfo info = new System.Globalization.DateTimeFormatInfo();
            DateTime monthName = Convert.ToDateTime(stmtDate);
            // Steps back iValue months from the statement date, e.g. 15 March with iValue 2 gives
            // January and then "Jan".
            monthName = monthName.AddMonths(-iValue);
            return Convert.ToString(info.GetMonthName(monthName.Month)).Substring(0, 3);
        }
        
        //EF Project - Apply EF to services - GetReceivePaymentSummary
        public IEnumerable<IReceivePaymentSummary> GetReceivePaymentSummary()
        {
            using (IEFFlatPresentationContext dc = CreateEFFlatDataContext())
            {
                var query = (from receivePayment in dc.GetTable<PFBusinessEvent>()
                    where receivePayment.Type == PReceivePaymentEvent.PReceivePaymentEvent_TypeId
                    select new ReceivePaymentSummary(receivePayment.RecordID,
                        receivePayment.CachedAmount.GetValueOrDefault(),
                        receivePayment.CardId.Value, receivePayment.Memo,
                        receivePayment.CategoryId,
                        receivePayment.DateOccurred, receivePayment.Description));
                // Materialized inside the using block for the same reason as the sale summary
                // list.
                return query.ToList();
            }
        }

        private static string GetPaymentNumber(IEFFlatPresentationContext dc, int receiptType, int eventId)
        {
            IEFCoreDataSource<PFBusinessEvent> dsPayment = dc.GetTable<PFBusinessEvent>();
            IIncludableQueryable<PFPaymentDetails, PFPaymentMethod> dsPaymentDetails = dc.GetTable<PFPaymentDetails>().Include(_ => _.PaymentMethod);

            // Joins the event to its payment details on PaymentDetailsId and also matches the
            // receipt type. SingleOrDefault gives null when nothing matches and throws when more
            // than one row matches.
            PFPaymentDetails paymentDetail =
              (from bevent in dsPayment
                join pd in dsPaymentDetails on bevent.PaymentDetailsId equals pd.RecordID
                where bevent.RecordID == eventId && bevent.Type == receiptType
                select pd).SingleOrDefault();

            if (paymentDetail == null || paymentDetail.PaymentMethod == null)
            {
                // No payment details or no payment method yields an empty reference rather than
                // null.
                return string.Empty;
            }

            if (paymentDetail.PaymentMethod.MethodType == Convert.ToInt16((int)PaymentType.CreditCard) ||
                paymentDetail.PaymentMethod.MethodType == Convert.ToInt16((int)PaymentType.BankCard))
            {
                if (string.IsNullOrEmpty(paymentDetail.CardNumber))
                {
                    // With no stored card number, only the masked prefix is returned, without the
                    // final digits.
                    return "XXXX-XXXX-XXXX-";
                }
                else
                {
                    // Keeps the last four characters, e.g. "4111111111111111" gives "1111".
                    // Math.Max keeps a number shorter than four characters whole instead of
                    // passing a negative start index.
                    return paymentDetail.CardNumber.Substring(Math.Max(0, paymentDetail.CardNumber.Length - 4));
                }
            }

            if (paymentDetail.PaymentMethod.MethodType == Convert.ToInt16((int)PaymentType.Cheque) ||
                paymentDetail.PaymentMethod.MethodType == Convert.ToInt16((int)PaymentType.ChequeExport))
            {
                // Cheque payments show the stored cheque number, which can itself be null or
                // empty.
                return paymentDetail.ChequeNumber;
            }

            // Any other payment method has no reference to show.
            return string.Empty;
        }
        
        //EF Project - Apply EF to services - GetReceiptsSummary
        public IEnumerable<IFrmReceiptsSummary> GetReceiptsSummary(IFormFilterParameters parameters)
        {
            var eventIds = parameters.FormIds;

            var frmReceiptsSummaries = new List<IFrmReceiptsSummary>();

            // Event headers come through a separate service bound to the same company file, not
            // through the EF context opened below.
            IPresentationService presentaionService = new PresentationService(this.CompanyFile);

            // Get receipts and define if they are business event receipts.
            using (IEFFlatPresentationContext dc = CreateEFFlatDataContext())
            {
                // Keyed by account RecordID so receipt builders can resolve names and identifiers
                // without querying per line.
                var accounts = dc.GetTable<PFAccount>()
                    .Select(a => new AccountInfo(a.RecordID, a.AccountName, a.Identifier))
                    .ToDictionary(a => a.RecordId);

                // The zero key gives an unset account id a blank entry. Add throws if a stored
                // account already has RecordID 0.
                accounts.Add(0, new AccountInfo(0, string.Empty, string.Empty));

                // Get the business event itself.
                foreach (var eventId in eventIds)
                {
                    var businessEvent = presentaionService.GetBaseBusinessEventSummaryById(eventId);

                    // Ids with no matching event are skipped, so the result can hold fewer items
                    // than FormIds.
                    if (businessEvent != null)
                    {
                        int receiptType;
                        // Only cash receipt, receive refund and receive payment events are kept.
                        // Any other domain type reaches the continue and adds nothing.
                        if (businessEvent.BusinessDomainType == typeof(ICashReceiptEvent))
                        {
                            receiptType = PCashReceiptEvent.PCashReceiptEvent_TypeId;
                        }
                        else if (businessEvent.BusinessDomainType == typeof(IReceiveRefundEvent))
                        {
                            receiptType = PReceiveRefundEvent.PReceiveRefundEvent_TypeId;
                        }
                        else if (businessEvent.BusinessDomainType == typeof(IReceivePaymentEvent))
                        {
                            receiptType = PReceivePaymentEvent.PReceivePaymentEvent_TypeId;
                        } else continue;
                        // Summaries keep the order of FormIds and reuse one context and one
                        // account lookup for every event.
                        frmReceiptsSummaries.Add(GetFrmReceiptsSummaryForEventId(dc, receiptType, eventId, accounts));
                    }
                }
            }

            return frmReceiptsSummaries;
        }

        private static IEnumerable<IFrmReceiptsLines> GetReceiptsLines(IEFFlatPresentationContext dc,
          int receiptType, int eventId, IDictionary<int, AccountInfo> accounts)
        {
            // Only cash receipt lines need the account lookup; the refund and payment builders
            // take just the event.
            if (receiptType == PCashReceiptEvent.PCashReceiptEvent_TypeId)
            {
                return GetReceiptsLinesForCashReceipt(dc, receiptType, eventId, accounts);
            }

            if (receiptType == PReceiveRefundEvent.PReceiveRefundEvent_TypeId)
            {
                return GetReceiptsLinesForReceiveRefund(dc, receiptType, eventId);
            }

            if (receiptType == PReceivePaymentEvent.PReceivePaymentEvent_TypeId)
            {
                return GetReceiptsLinesForReceivePayment(dc, receiptType, eventId);
            }

            // A receipt type outside the three known ids gives an empty sequence instead of an
            // error.
            return Enumerable.Empty<IFrmReceiptsLines>();
        }
    }
}
