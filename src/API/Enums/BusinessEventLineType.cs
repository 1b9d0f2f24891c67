namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of a business event line, as stored in BusinessEventLine.Type (the type ids of the
    /// EF line classes).
    /// </summary>
    public enum BusinessEventLineType
    {
        /// <summary>A line of a receipt of money.</summary>
        RECEIVEPAYMENTLINE = 6,

        /// <summary>A line of a payment of money.</summary>
        Credit = 8,

        /// <summary>A customer payment applied to a sale.</summary>
        ReceivePaymentTranSale = 43,

        /// <summary>A customer payment applied to a sale order.</summary>
        RECEIVEPAYMENTTOSALEORDERLINE = 44,

        /// <summary>A refund paid to a customer for a sale.</summary>
        PAYREFUNDFORSALEEVENTLINE = 45,

        SETTLESALERETURNTOSALEEVENTLINE = 46,

        SETTLESALERETURNTOSALEORDERLINE = 47,

        /// <summary>A bill payment applied to a purchase.</summary>
        PurchaseExtract = 58,

        /// <summary>A bill payment applied to a purchase order.</summary>
        PurchaseOrderExtract = 59,

        /// <summary>A supplier refund received for a purchase.</summary>
        CashExtract = 60,

        /// <summary>A purchase return settled against a purchase.</summary>
        PurchaseEventLine = 61,

        /// <summary>A purchase return settled against a purchase order.</summary>
        PurchaseOrderLine = 62,

        /// <summary>A line that carries a sale's amount from before the company file began.</summary>
        SaleEventHistoricalLine = 66,

        /// <summary>A line that carries a purchase's amount from before the company file began.</summary>
        HistoricalLine = 67,

        /// <summary>The tax line of a purchase.</summary>
        GlobalTaxLine = 84,

        /// <summary>The tax line of a sale.</summary>
        SaleEventChargeCalc = 85
    }
}
