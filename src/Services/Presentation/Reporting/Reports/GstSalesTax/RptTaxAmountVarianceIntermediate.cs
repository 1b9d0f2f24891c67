// csharpier-ignore-start

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.GstSalesTax
{
    using System;

    /// <summary>
    /// Serializable row that implements no interface and has public setters, so values given to the
    /// constructor can be overwritten later.
    /// </summary>
    [Serializable]
    public class RptTaxAmountVarianceIntermediate
    {
        /// <summary>
        /// The only constructor, and with no parameterless one every value must be supplied at
        /// creation; each argument goes to the property of the same name with no checks or
        /// conversion.
        /// </summary>
        public RptTaxAmountVarianceIntermediate(
            int businessEventRecordID,
            int businessEventTypeID,
            DateTime dateOccurred,
            bool dateOccurredIs13Period,
            string description,
            string memo,
            int? cardId,
            string referenceForCard,
            string companyName,
            string name,
            string name2,
            decimal? transactionAmount,
            bool isTaxInclusive,
            int? taxTransactionID,
            bool isCollected,
            decimal amount,
            decimal calculatedTaxAmount,
            double rate,
            decimal taxBasicAmount)
        {
            this.BusinessEventRecordID = businessEventRecordID;
            this.BusinessEventTypeID = businessEventTypeID;
            this.DateOccurred = dateOccurred;
            this.DateOccurredIs13Period = dateOccurredIs13Period;
            this.Description = description;
            this.Memo = memo;
            this.CardId = cardId;
            this.ReferenceForCard = referenceForCard;
            this.CompanyName = companyName;
            this.Name = name;
            this.Name2 = name2;
            // TransactionAmount, CardId and TaxTransactionID keep null when passed null, whereas
            // Amount, CalculatedTaxAmount and TaxBasicAmount are plain decimals that cannot be
            // null.
            this.TransactionAmount = transactionAmount;
            this.IsTaxInclusive = isTaxInclusive;
            this.TaxTransactionID = taxTransactionID;

            this.IsCollected = isCollected;
            this.Amount = amount;
            this.CalculatedTaxAmount = calculatedTaxAmount;
            // Rate is a double while the amounts are decimals, so arithmetic mixing them needs an
            // explicit conversion.
            this.Rate = rate;
            this.TaxBasicAmount = taxBasicAmount;
        }

        public int BusinessEventRecordID { get; set; }

        public int BusinessEventTypeID { get; set; }

        public DateTime DateOccurred { get; set; }

        public bool DateOccurredIs13Period { get; set; }

        public string Description { get; set; }

        public string Memo { get; set; }

        public int? CardId { get; set; }

        public string ReferenceForCard { get; set; }

        public string CompanyName { get; set; }

        public string Name { get; set; }

        public string Name2 { get; set; }

        public decimal? TransactionAmount { get; set; }

        public bool IsTaxInclusive { get; set; }

        public int? TaxTransactionID { get; set; }

        public bool IsCollected { get; set; }

        public decimal Amount { get; set; }

        public decimal CalculatedTaxAmount { get; set; }

        public double Rate { get; set; }

        public decimal TaxBasicAmount { get; set; }
    }
}
// csharpier-ignore-end
