namespace VALNEVIK.Huxley.BusinessLayer.ValueObjects
{
    /// <summary>
    /// The details of a payment: its method and what identifies the cheque, card or account.
    /// </summary>
    public class PaymentDetailsVO
    {
        public int PaymentMethodId { get; set; }

        public string Notes { get; set; }

        /// <summary>The name on the credit card.</summary>
        public string CardName { get; set; }

        public string CardNumber { get; set; }

        public string AuthorisationCode { get; set; }

        public string BankNumber { get; set; }

        public string AccountNumber { get; set; }

        public string AccountName { get; set; }

        /// <summary>Null when no cheque number is given.</summary>
        public string ChequeNumber { get; set; }
    }
}
