namespace VALNEVIK.Huxley.API.Enums
{
    /// <summary>
    /// The kind of a business event, as stored in BusinessEvent.Type (the type ids of the EF event
    /// classes).
    /// </summary>
    public enum BusinessEventType
    {
        /// <summary>A payment of money (spend money).</summary>
        Cash = 4,

        /// <summary>A receipt of money (receive money) from a card.</summary>
        CREDITSALE = 5,

        Sale = 6,

        PurchaseEvent = 7,

        /// <summary>A customer payment applied to sales and sale orders.</summary>
        ReceivePaymentTran = 11,

        /// <summary>A refund paid to a customer.</summary>
        PayRefund = 12,

        /// <summary>The settlement of a customer's sale return.</summary>
        SALERETURN = 13,

        PayBill = 14,

        /// <summary>A refund received from a supplier.</summary>
        ReceiveRefund = 15,

        /// <summary>The settlement of a purchase return with a supplier.</summary>
        MakeSettlement = 16,

        EmployeePayment = 17,

        PayLiability = 19
    }
}
