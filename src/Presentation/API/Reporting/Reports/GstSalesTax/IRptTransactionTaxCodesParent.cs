namespace VALNEVIK.Huxley.Presentation.API.Reporting.Reports.GstSalesTax
{
    /// <summary>
    /// The account that the transaction tax code lines are listed under.
    /// </summary>
    public interface IRptTransactionTaxCodesParent
    {
        int Id { get; }

        int AcctType { get; }

        string AcctIdentifier { get; }

        string AcctName { get; }
    }
}
