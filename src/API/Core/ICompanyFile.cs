namespace VALNEVIK.Huxley.API.Core
{
    /// <summary>
    /// An open company file: its connection and the application that opened it.
    /// </summary>
    public interface ICompanyFile
    {
        IConnection Connection { get; }

        IApplication Application { get; }

        /// <summary>The fiscal calendar of the company file.</summary>
        IAccountingProperties AccountingProperties { get; }
    }
}
