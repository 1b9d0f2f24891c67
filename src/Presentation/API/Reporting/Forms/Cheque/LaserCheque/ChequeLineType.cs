namespace VALNEVIK.Huxley.Presentation.API.Reporting.Forms.Cheque.LaserCheque
{
    /// <summary>
    /// The kind of a pay cheque line: the Type of its payroll category.
    /// </summary>
    public enum ChequeLineType
    {
        Wages = 2
    }
}
