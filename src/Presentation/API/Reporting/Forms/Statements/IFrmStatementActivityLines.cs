namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Statements
{
    /// <summary>
    /// A transaction on a printed activity statement.
    /// </summary>
    public interface IFrmStatementActivityLines
    {
        /// <summary>The invoice number or payment reference of the transaction.</summary>
        string StatementRef { get; }
    }
}
