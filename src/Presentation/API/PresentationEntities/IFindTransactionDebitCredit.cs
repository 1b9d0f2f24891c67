namespace VALNEVIK.Huxley.Presentation.API.PresentationEntities
{
    /// <summary>
    /// A journal line found by a find-transactions search, its amount shown as a debit or a credit.
    /// </summary>
    public interface IFindTransactionDebitCredit
    {
    }
}
