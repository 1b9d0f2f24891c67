namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of sale a to-do list of orders covers.
    /// </summary>
    public enum BusinessEventOfType
    {
        SaleOrder,
        SaleQuote,
        /// <summary>A sale (the invoice of a customer).</summary>
        Invoice = 6,
        /// <summary>A purchase (the bill of a supplier).</summary>
        Bill = 7,
        TransactionJournal = 2,
        Payments = 4,
        Purchases = Bill,
        None = 0,
        /// <summary>Money paid out (a cash payment).</summary>
        Payment = 4,
        /// <summary>Money received (a cash receipt).</summary>
        Receipt = 5,
        Sale = 6,
        Purchase = 7,
        /// <summary>Spend money (a cash payment).</summary>
        Spend = 4,
        PaymentMadeCashAccountTransfer = 4,
        PurchasesBill = 7,
        RemittanceAdvice = 14,
        PaymentMadeBill = 14,
        PaymentMadeCreditCardAccountTransfer = 104,
        /// <summary>Money paid out of a credit card account.</summary>
        CreditPayment = 104,
        /// <summary>Money received into a credit card account.</summary>
        CreditReceipt = 105,
        CreditSale = 106,
        CreditInvoice = 106,
        CreditPurchase = 107,
        CreditBill = 107,
        PurchasesCreditCardBill = 107,
        PaymentMadeCreditCardBill = 114,
        /// <summary>A customer's overpayment reversed.</summary>
        CORV = 201,
        /// <summary>A supplier's overpayment reversed.</summary>
        DORV = 202,
        /// <summary>A payment allocated to its transactions.</summary>
        Allocation = 203
    }
}
