/*
 * Holds one row of a bank register report as a serializable object implementing IRptBankRegister.
 * Most members are plain settable properties, but a few are derived when read or written. Setting
 * JournalType refreshes Source. Deposit and Withdrawal split the single Amount by IsCredit.
 * BusinessEventType maps the raw id onto the enum, and MemoPayee picks one display text from Memo,
 * Payee or Name. Source has a private setter, so it is filled only by assigning JournalType.
 */
using System;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Banking;
using VALNEVIK.Huxley.BusinessLayer.Utilities;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Services;
using VALNEVIK.Huxley.Utilities;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Banking
{
    [Serializable]
    public class RptBankRegister : IRptBankRegister
    {
        /// <summary>
        /// Backing field for JournalType, so that its setter can update Source in the same step.
        /// </summary>
        private int _JournalType;
        #region Constructors
        public RptBankRegister() { }
        /// <summary>
        /// Wraps the raw decimal in an AmountValue. The parameterless constructor leaves Amount
        /// null, which makes both Deposit and Withdrawal return null.
        /// </summary>
        public RptBankRegister(decimal amount)
        {
            Amount = new AmountValue(amount);
        }

        #endregion

        #region IRptBankRegister Members
        public string IDNumber { get; set; }
        public int JournalType
        {
            get { return _JournalType; }
            // Source becomes the enum member name of the cast value. An int with no matching
            // member, such as 99, gives the text "99" because Enum.ToString falls back to the
            // number.
            set { _JournalType = value; Source = ((SourceJournalTypes)JournalType).ToString(); }
        }
        public string Source { get; private set; }
        public DateTime Date { get; set; }
        public bool PreferUsePayee { get; set; }
        /// <summary>
        /// Picks the display text in this order: allocation events show Name, and CORV and DORV
        /// events show Memo. Any other event shows Memo, or Payee when PreferUsePayee is set, and
        /// falls back to the other one when the first choice is blank.
        /// </summary>
        public string MemoPayee
        {
            get
            {
                if (BusinessEventTypeId == (int)BusinessEventOfType.Allocation)
                {
                    return this.Name;
                }
                if (BusinessEventType == BusinessEventOfType.CORV || BusinessEventType == BusinessEventOfType.DORV)
                {
                    return this.Memo;
                }

                string memo = this.Memo;
                string payee = this.Payee;

                if (this.PreferUsePayee)
                {
                    memo = this.Payee;
                    payee = this.Memo;
                }

                // Example: Memo blank, Payee "X" and PreferUsePayee false gives "X". With
                // PreferUsePayee true and Payee blank, Memo is returned instead.
                return memo.IsBlank() ? payee : memo;
            }
        }

        public bool IsCredit { get; set; }
        public IAmount Amount { get; internal set; }

        public decimal? Deposit
        {
            // A non-credit row reports its amount here. A null Amount yields null rather than
            // zero.
            get { return (IsCredit || Amount == null) ? (decimal?)null : Amount.Value; }
        }

        public decimal? Withdrawal
        {
            // Mirror of Deposit: at most one of the two is non-null for a row, and both are null
            // when Amount is null.
            get { return IsCredit && Amount != null ? Amount.Value : (decimal?)null; }
        }

        public Nullable<DateTime> ReconciledDate { get; set; }
        public string PaymentMethod { get; set; }
        public string Notes { get; set; }
        public string CreditCardNumber { get; set; }
        public string NameOnCreditCard { get; set; }
        public string ExpDate { get; set; }
        public string Memo { get; set; }
        public string Name { get; set; }
        public string Payee { get; set; }
        public string AuthorisationCode { get; set; }
        public Int16 AcctType { get; set; }
        public IRptAccountCustom Account { get; set; }
        public int BusinessEventId { get; set; }
        public int BusinessEventTypeId { get; set; }
        public BusinessEventOfType BusinessEventType
        {
            get
            {
                // Ids with no matching enum member map to None instead of producing an undefined
                // enum value.
                return !Enum.IsDefined(typeof(BusinessEventOfType), BusinessEventTypeId) ? BusinessEventOfType.None : (BusinessEventOfType)BusinessEventTypeId;
                
            }
        }
        public Int32? WindowId { get; set; }
        public Boolean IsP13 { get; set; }
        public int Id { get; set; }
        public string AllocationMemo { get; set; }

        #endregion
    }
}
