/*
 * Builds FindTransactionChargesPayments results from a transfer event together with its journal
 * transaction, account and source journal type. The methods differ in what else they draw on. One
 * takes a business event line with a payment flag, a payee and an optional transaction source.
 * Others use the transfer event alone, the transfer event with tax, or a journal line with a
 * payee.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Mappers
{
    using VALNEVIK.Huxley.PresentationDomain.PresentationEntities;
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.API;

    public interface IFindTransactionChargesPaymentsMapper
    {
        FindTransactionChargesPayments FromEventLine(
            PBaseTransferEvent transferEvent, PJournalTransaction jrnl, PAccount acct,
            PBusinessEventLine rpsel, SourceJournalType srcJournal, bool isPayment, string payee, int? transactionSource);

        FindTransactionChargesPayments FromTransferEvent(
            PBaseTransferEvent transferEvent, PJournalTransaction jrnl, PAccount acct, SourceJournalType srcJournal);

        FindTransactionChargesPayments FromTransferEventWithTax(
            PBaseTransferEvent transferEvent, PJournalTransaction jrnl, PAccount acct, SourceJournalType srcJournal);

        FindTransactionChargesPayments FromJournalLine(
            PBaseTransferEvent transferEvent, PJournalTransaction jrnl, PAccount acct, PJournalLine jtl, SourceJournalType srcJournal, string payee);
    }
}
