namespace VALNEVIK.Huxley.API.Entities
{
    /// <summary>
    /// Where an account's movements go in the statement of cash flows (the account's
    /// ClassificationForStatementOfCashFlow column).
    /// </summary>
    public enum CashFlowClassification : short
    {
        NotApplicable = 0,
    }
}
