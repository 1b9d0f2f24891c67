// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    using System;
    using VALNEVIK.Huxley.API.Entities;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.Presentation.API.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax;

    /// <summary>
    /// Serializable row with private setters, so every value comes from one of the two constructors
    /// and stays fixed afterwards.
    /// </summary>
    [Serializable]
    public class RptTaxAmountVariance : IRptTaxAmountVariance
    {
        /// <summary>
        /// Leaves every property at its default: Id and TaxCodeID 0, strings null, decimals 0,
        /// flags false and EventType at the enum's default value.
        /// </summary>
        public RptTaxAmountVariance()
        { }

        /// <summary>
        /// Copies each argument to its property, except that the nullable accountType and the raw
        /// eventTypeId are converted before being stored.
        /// </summary>
        public RptTaxAmountVariance(
            int businessEventId,
            int taxCodeID,
            string code,
            string description,
            double rate,
            TaxCodeType taxCodeType,
            decimal taxBasis,
            decimal postedTax,
            decimal calculatedTax,
            decimal threshold,
            bool isCollected,
            int? accountRecordID,
            string accountIdentifier,
            int? accountType,
            string accountName,
            DateTime transactionDate,
            bool dateOccurredIs13Period,
            string transactionReferenceCode,
            string cardName,
            int eventTypeId)
        {
            // Id carries the business event's id, not the tax code's; the tax code id goes to
            // TaxCodeID.
            this.Id = businessEventId;
            this.Code = code;
            // Rate is stored exactly as passed, without the division by 100 that RptTaxInfo
            // applies to its rate.
            this.Rate = rate;
            this.CodeType = taxCodeType;
            this.Description = description;
            this.AccountRecordID = accountRecordID;
            this.AccountIdentifier = accountIdentifier;
            // A null accountType becomes 0 cast to AccountType; a non-null value is cast as is, so
            // a number with no named enum member is still stored without error.
            this.AccountType = (AccountType)(accountType.HasValue ? accountType.Value : 0);
            this.AccountName = accountName;
            this.TaxCodeID = taxCodeID;
            this.DateOccurred = transactionDate;
            this.DateOccurredIs13Period = dateOccurredIs13Period;
            this.CardName = cardName;
            this.TransactionReferenceCode = transactionReferenceCode;
            this.TaxBasis = taxBasis;
            this.PostedTax = postedTax;
            this.CalculatedTax = calculatedTax;
            this.Threshold = threshold;
            this.IsCollected = isCollected;

            // Maps the event type id to both EventType and a two-letter Source label; the first
            // matching constant wins, and each matching branch sets both fields together.
            if (eventTypeId == PGeneralAccountingEvent.PGeneralAccountingEvent_TypeId)
            {
                this.EventType = BusinessEventType.GeneralJournal;
                this.Source = "GJ";
            }
            else if (eventTypeId == PCashPaymentEvent.PCashPaymentEvent_TypeId)
            {
                this.EventType = BusinessEventType.CashPayment;
                this.Source = "CD";
            }
            else if (eventTypeId == PCashReceiptEvent.PCashReceiptEvent_TypeId)
            {
                this.EventType = BusinessEventType.CashReceipt;
                this.Source = "CR";
            }
            else if (eventTypeId == PSaleEvent.PSaleEvent_TypeId)
            {
                this.EventType = BusinessEventType.Invoice;
                this.Source = "SJ";
            }
            else if (eventTypeId == PPurchaseEvent.PPurchaseEvent_TypeId)
            {
                this.EventType = BusinessEventType.Bill;
                this.Source = "PJ";
            }
            else
            {
                // An unmatched type id sets the null_BusinessEventType member and leaves Source
                // null, so code reading Source must allow for null.
                this.EventType = BusinessEventType.null_BusinessEventType;
            }
        }

        /// <summary>
        /// This property shows the businessEvintId.  The Id property is a required property as per the IEntity Interface
        /// </summary>
        public int Id { get; private set; }

        public string Code { get; private set; }

        public string Description { get; private set; }

        public double Rate { get; private set; }

        public TaxCodeType CodeType { get; private set; }

        /// <summary>
        /// No constructor assigns IsConsolidated, so it always stays false.
        /// </summary>
        public bool IsConsolidated { get; private set; }

        public int? AccountRecordID { get; private set; }

        public string AccountIdentifier { get; private set; }

        public AccountType AccountType { get; private set; }

        public string AccountName { get; private set; }

        //Tax Transaction Attribute
        public int TaxCodeID { get; private set; }

        public DateTime DateOccurred { get; private set; }

        public bool DateOccurredIs13Period { get; private set; }

        public string Source { get; private set; }

        public string CardName { get; private set; }

        public string TransactionReferenceCode { get; private set; }

        public decimal TaxBasis { get; private set; }

        public decimal PostedTax { get; private set; }

        public decimal CalculatedTax { get; private set; }

        public BusinessEventType EventType { get; private set; }

        /// <summary>
        /// No constructor assigns WindowID, so it always stays 0.
        /// </summary>
        public int WindowID { get; private set; }

        /// <summary>
        /// Threshold and IsCollected are stored as passed; this class does no comparison of
        /// PostedTax against CalculatedTax or against the threshold.
        /// </summary>
        public decimal Threshold { get; private set; }

        public bool IsCollected { get; private set; }
    }
}
// csharpier-ignore-end
