/*
 * Holds one row of an undeposited funds report as a serializable set of auto-properties
 * implementing IRptUndepositedFunds. It has no logic and only the default constructor.
 */
using System;
using System.Collections.Generic;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Common;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    [Serializable]
    public class RptUndepositedFunds : IRptUndepositedFunds
    {
        #region IRptUndepositedFunds Members

        public int Id { get; set; }
        
        public int BusinessEventId { get; set; }

        public string Identifer { get; set; }

        public DateTime? Date { get; set; }

        public string Memo { get; set; }

        public string AllocationMemo { get; set; }

        public string PaymentMethod { get; set; }

        public decimal? Amount { get; set; }

        /// <summary>
        /// Deposited is held as text, not as a bool.
        /// </summary>
        public string Deposited { get; set; }

        public string PayeeName { get; set; }

        public int PaymentMethodId { get; set; }

        public string PaymentNotes { get; set; }

        public string CreditCardNumber { get; set; }

        public string CreditCardName { get; set; }

        public string AuthorisationCode { get; set; }

        public string ChequeNumber { get; set; }

        public int? CardId { get; set; }

        public int? CategoryId { get; set; }

        public DateTime? SessionDate { get; set; }

        public int? UserId { get; set; }

        public int? JournalTransactionRecordID { get; set; }

        /// <summary>
        /// JobIds and JobId are independent. Nothing here keeps the single id within the list, and
        /// JobIds stays null unless assigned.
        /// </summary>
        public IList<int> JobIds { get; set; }
        public int? JobId { get; set; }

        /// <summary>
        /// A plain int with no derived Source text, unlike RptBankRegister.JournalType.
        /// </summary>
        public int JournalType { get; set; }

        public bool DateOccurredIs13Period { get; set; }

        /// <summary>
        /// ForeignCurrencyId, ForeignCurrencyCode and Currency are each set separately and are not
        /// synchronised.
        /// </summary>
        public int? ForeignCurrencyId { get; set; }

        public string ForeignCurrencyCode { get; set; }

        public IRptCurrency Currency { get; set; }
        #endregion
    }
}
