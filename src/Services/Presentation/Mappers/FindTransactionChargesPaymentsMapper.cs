namespace VALNEVIK.Huxley.Services.Presentation.Mappers
{
    using VALNEVIK.Huxley.API;
    using VALNEVIK.Huxley.API.Enums;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
    using VALNEVIK.Huxley.Services.Presentation.Helper;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Finds the transaction charges payments mapper.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public class FindTransactionChargesPaymentsMapper : IFindTransactionChargesPaymentsMapper
    {
        /// <summary>
        /// Mapping 
        /// </summary>
        /// <param name="transferEvent"><see cref="PBaseTransferEvent" />.</param>
        /// <param name="jrnl"><see cref="PJournalTransaction"/>.</param>
        /// <param name="acct"><see cref="PAccount"/>.</param>
        /// <param name="rpsel"><see cref="PBusinessEventLine"/>.</param>
        /// <param name="srcJournal"><see cref="SourceJournalType"/>.</param>
        /// <param name="isCharge"><see cref="bool"/>.</param>
        /// <param name="payee"><see cref="string"/>.</param>
        /// <param name="transactionSource"><see cref="int"/>.</param>
        /// <returns>
        /// <see cref="FindTransactionChargesPayments" />.
        /// </returns>
        public FindTransactionChargesPayments FromEventLine(PBaseTransferEvent transferEvent, PJournalTransaction jrnl, PAccount acct, PBusinessEventLine rpsel, SourceJournalType srcJournal, bool isCharge, string payee, int? transactionSource)
        {
            // Non-monetary fields come first, so the assignments below overwrite the shared
            // defaults, including AccountID.
            var resultRow = this.FromEventNoMonetaryValues(transferEvent, jrnl, acct);

            resultRow.SourceJournal = srcJournal;
            // The cast does not check the value, so an int outside TransactionSourceOption passes
            // through as an undefined enum value, and null stays null.
            resultRow.TransactionSource = (TransactionSourceOption?)transactionSource;
            // A negative amount becomes a positive payment when isCharge is true; a non-negative
            // amount becomes a payment when isCharge is false. The other side is set to zero, so
            // for any amount exactly one of Payments or Charges is non-zero, except that an amount
            // of zero gives zero on both sides.
            resultRow.Payments = CurrencyHelper.InvertAmount(rpsel.Amount.GetValueOrDefault(), isCharge);
            resultRow.PaymentsForeign = CurrencyHelper.InvertAmount(rpsel.AmountForeign.GetValueOrDefault(), isCharge);
            // The flag is passed inverted so Charges takes whatever Payments did not. With
            // isCharge true, an amount of -50 gives Payments 50 and Charges 0, and an amount of 50
            // gives Payments 0 and Charges 50.
            resultRow.Charges = CurrencyHelper.InvertAmount(rpsel.Amount.GetValueOrDefault(), !isCharge);
            resultRow.ChargesForeign = CurrencyHelper.InvertAmount(rpsel.AmountForeign.GetValueOrDefault(), !isCharge);
            resultRow.Payee = payee;
            return resultRow;
        }

        /// <summary>
        /// Mapping 
        /// </summary>
        /// <param name="transferEvent"><see cref="PBaseTransferEvent" />.</param>
        /// <param name="jrnl"><see cref="PJournalTransaction"/>.</param>
        /// <param name="acct"><see cref="PAccount"/>.</param>
        /// <param name="srcJournal"><see cref="SourceJournalType"/>.</param>
        /// <returns>
        /// <see cref="FindTransactionChargesPayments" />.
        /// </returns>
        public FindTransactionChargesPayments FromTransferEvent(PBaseTransferEvent transferEvent, PJournalTransaction jrnl, PAccount acct, SourceJournalType srcJournal)
        {
            var resultRow = this.FromEventNoMonetaryValues(transferEvent, jrnl, acct);

            resultRow.Payee = string.Empty;
            resultRow.SourceJournal = srcJournal;
            // Passing the literal true sends a negative cached amount to Payments as its absolute
            // value, while a zero or positive amount goes to Charges. For example, -120 gives
            // Payments 120, and 120 gives Charges 120.
            resultRow.Payments = CurrencyHelper.InvertAmount(transferEvent.CachedAmount, true);
            resultRow.PaymentsForeign = CurrencyHelper.InvertAmount(transferEvent.CachedAmountForeign, true);
            resultRow.Charges = CurrencyHelper.InvertAmount(transferEvent.CachedAmount, false);
            resultRow.ChargesForeign = CurrencyHelper.InvertAmount(transferEvent.CachedAmountForeign, false);

            return resultRow;
        }

        /// <summary>
        /// Maps payment and charge information including tax from a business event record
        /// and from one of its account entries to a logical entity suitable for supplying
        /// transaction information within a journal view such as accounts payable.
        /// </summary>
        /// <param name="transferEvent">
        /// A record of information common to business events (see CBIS.Common) e.g. bill payment.
        /// </param>
        /// <param name="jrnl"><inheritdoc/></param>
        /// <param name="acct">
        /// A record of entity account information e.g. bank account.
        /// </param>
        /// <param name="srcJournal">
        /// Answers the journal from which this most recent transaction type was sourced e.g. General Ledger.
        /// </param>
        /// <returns>
        /// A new logical entity object which contains values from the aforementioned parameters sufficient
        /// for use within the particular journal context.
        /// </returns>
        public FindTransactionChargesPayments FromTransferEventWithTax(PBaseTransferEvent transferEvent, PJournalTransaction jrnl, PAccount acct, SourceJournalType srcJournal)
        {
            var resultRow = this.FromEventNoMonetaryValues(transferEvent, jrnl, acct);
            resultRow.Payee = string.Empty;
            resultRow.SourceJournal = srcJournal;
            // Tax is added before the sign is checked, so the total decides the side. For example,
            // an amount of -100 with tax -20 gives Payments 120. A negative amount with a larger
            // positive tax would flip the row over to Charges.
            resultRow.Payments = CurrencyHelper.InvertAmount(transferEvent.CachedAmount + transferEvent.CachedTaxAmount, true);
            resultRow.PaymentsForeign = CurrencyHelper.InvertAmount(transferEvent.CachedAmountForeign + transferEvent.CachedTaxAmountForeign, true);
            resultRow.Charges = CurrencyHelper.InvertAmount(transferEvent.CachedAmount + transferEvent.CachedTaxAmount, false);
            resultRow.ChargesForeign = CurrencyHelper.InvertAmount(transferEvent.CachedAmountForeign + transferEvent.CachedTaxAmountForeign, false);
            // This repeats the AccountID already set by FromEventNoMonetaryValues and gives the
            // same value.
            resultRow.AccountID = acct.RecordID;
            return resultRow;
        }

        /// <summary>
        /// Maps payment and charge information from  a business event record and its invoked journal transaction
        /// to a logical entity suitable for supplying transaction information within
        /// a journal view such as accounts payable.
        /// </summary>
        /// <param name="transferEvent">
        /// A record of information common to business events (see CBIS.Common) e.g. bill payment.
        /// </param>
        /// <param name="jrnl"><inheritdoc/></param>
        /// <param name="acct">
        /// A record of entity account information e.g. bank account.
        /// </param>
        /// <param name="jtl">
        /// A general ledger record of information representing an itemised amount against an account
        /// within a journal transaction.
        /// </param>
        /// <param name="srcJournal">
        /// Answers the journal from which this most recent transaction type was sourced e.g. General Ledger.
        /// </param>
        /// <param name="payee">
        /// The ledger account that forms the payee for the specified event e.g. a supplier.
        /// </param>
        /// <returns>
        /// A new logical entity object which contains values from the aforementioned parameters sufficient
        /// for use within the particular journal context.
        /// </returns>
        public FindTransactionChargesPayments FromJournalLine(PBaseTransferEvent transferEvent, PJournalTransaction jrnl, PAccount acct, PJournalLine jtl, SourceJournalType srcJournal, string payee)
        {
            var resultRow = this.FromEventNoMonetaryValues(transferEvent, jrnl, acct);

            // mapping
            resultRow.Payments = jtl.IsCredit ? 0 : jtl.Amount;
            resultRow.PaymentsForeign = jtl.IsCredit ? 0 : jtl.AmountForeign;
            resultRow.Charges = jtl.IsCredit ? jtl.Amount : 0;
            resultRow.ChargesForeign = jtl.IsCredit ? jtl.AmountForeign : 0;
            resultRow.Payee = payee;
            resultRow.SourceJournal = srcJournal;
            return resultRow;
        }

        /// <summary>
        /// This builds the shared row with no amounts. Payments, Charges and their foreign values
        /// keep their defaults until the public mappers set them. Job is always empty here, and
        /// IsReversal is true when a reversal event id is present.
        /// </summary>
        private FindTransactionChargesPayments FromEventNoMonetaryValues(PBaseTransferEvent transferEvent, PJournalTransaction jrnl, PAccount acct)
        {
            FindTransactionChargesPayments result = new FindTransactionChargesPayments()
            {
                IsBusinessEventAllowChange = transferEvent.IsEditable,
                IsBusinessEventAllowDelete = transferEvent.IsDeletable,
                BusinessEventId = transferEvent.RecordID,
                JournalTransactionId = jrnl.RecordID,
                IsPeriod13 = jrnl.Is13Period,
                EventIdentifier = transferEvent.Description,
                Job = string.Empty,
                Memo = transferEvent.Memo,
                DateOccurred = transferEvent.DateOccurred,
                AccountType = acct.AcctType,
                AccountIdentifier = acct.Identifier,
                IsReversal = transferEvent.ReversalBusinessEventId != null,
                CurrencyCode = transferEvent.ForeignCurrencyCode,
                CurrencyId = transferEvent.ForeignCurrencyId,
                BusinessEventType = transferEvent.Type,
                AccountID = acct.RecordID
            };
            return result;
        }
    }
}
