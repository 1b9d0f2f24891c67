/*
 * Read-only report row for one transaction behind a tax reconciliation line. It extends the
 * reconciliation row with the transaction date, period flag, card name, reference code, memo and
 * event type. The base constructor fills in the tax code and account values first, then this
 * constructor adds the transaction fields.
 */
using VALNEVIK.Huxley.API.Entities;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;
using System;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    [Serializable]
    public class RptTaxInformationReconciliationDetail : RptTaxInformationReconciliation, IRptTaxInformationReconciliationDetail
    {
        public RptTaxInformationReconciliationDetail() { }

        /// <summary>
        /// The base constructor runs first and sets the base Id to taxCodeID. This body then sets
        /// this class's own Id to BusinessEventId.
        /// </summary>
        public RptTaxInformationReconciliationDetail(int BusinessEventId, int taxCodeID, string code, string description, double rate, TaxCodeType taxCodeType, decimal taxCollected, decimal taxPaid, decimal actualAccountBalance, int? accountRecordID, string accountIdentifier, AccountType accountType, string accountName, string accountDescription, DateTime transactionDate, bool dateOccurredIs13Period, string cardName, string transactionReferenceCode, string memo, string referenceForCard, int eventTypeId) :
            base(taxCodeID, code, description, rate, taxCodeType, taxCollected, taxPaid, actualAccountBalance, accountRecordID, accountIdentifier, accountType, accountName, accountDescription)
        {
            this.Id = BusinessEventId;
            this.DateOccurred = transactionDate;
            this.CardName = cardName;
            this.TransactionReferenceCode = transactionReferenceCode;
            this.Memo = memo;
            this.ReferenceForCard = referenceForCard;
            this.DateOccurredIs13Period = dateOccurredIs13Period;

            // Maps the numeric event type to the enum. Only 2, 4, 5, 6 and 7 are recognised; any
            // other number, such as 3, becomes Unknown instead of failing.
            switch (eventTypeId)
            {
                case 2:
                    this.EventType = BusinessEventType.Sale;
                    break;
                case 4:
                    this.EventType = BusinessEventType.Payment;
                    break;
                case 5:
                    this.EventType = BusinessEventType.Purchase;
                    break;
                case 6:
                    this.EventType = BusinessEventType.Deposit;
                    break;
                case 7:
                    this.EventType = BusinessEventType.Withdrawal;
                    break;
                default:
                    this.EventType = BusinessEventType.Unknown;
                    break;
            }

        }

        /// <summary>
        /// This Id hides the base class Id. Read through this type, it gives the business event id;
        /// code holding the object as the base type still sees the tax code id.
        /// </summary>
        public int Id { get; private set; }
        public DateTime DateOccurred { get; private set; }
        public bool DateOccurredIs13Period { get; private set; }
        public string CardName { get; private set; }
        public string TransactionReferenceCode { get; private set; }
        public string Memo { get; private set; }
        public string ReferenceForCard { get; private set; }
        public BusinessEventType EventType { get; private set; }
    }
}
