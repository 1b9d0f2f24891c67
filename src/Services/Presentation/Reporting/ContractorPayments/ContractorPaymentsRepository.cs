/*
 * Holds the company file used to open data contexts for contractor payment queries and offers a
 * helper that turns free-text numbers into integral values. Each call to CreateEfDataContext asks
 * DataContextFactory for a context bound to that company file.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.ContractorPayments
{
  using System;
  using System.Text.RegularExpressions;
  using VALNEVIK.Huxley.API.Core;
  using VALNEVIK.Huxley.Presentation.Core;
  using VALNEVIK.Huxley.VersionIndependent.Utilities.Logging;
  using Utilities;

  /// <summary>
  /// Contractor Payments Respository
  /// </summary>
  public partial class ContractorPaymentsRepository : IContractorPaymentsRepository
  {
    private static readonly ILogger Logger = LogManager.GetCurrentClassLogger();

    internal ContractorPaymentsRepository(ICompanyFile companyFile)
    {
      this.CompanyFile = companyFile;
    }

    private ICompanyFile CompanyFile { get; set; }

    /// <summary>
    /// Strips every non-digit character and then converts what remains, so "12 345-678" becomes
    /// 12345678 and a leading minus sign is lost. Null or whitespace input returns default(T) at
    /// once.
    /// </summary>
    internal static T ExtractIntegralType<T>(string value)
    {
      if (string.IsNullOrWhiteSpace(value))
      {
        return default(T);
      }

      var onlyNumbers = Regex.Replace(value, "[^0-9]", string.Empty, RegexOptions.Compiled);

      // Input with no digits, such as "abc", leaves an empty string that fails to convert; that
      // FormatException is logged and default(T) is returned. Only FormatException is caught, so a
      // digit string too long for T raises OverflowException to the caller.
      try
      {
        return (T)Convert.ChangeType(onlyNumbers, typeof(T));
      }
      catch (FormatException ex)
      {
        Logger.WarningException(string.Format("ConvertNumericType<{0}>({1}).", typeof(T), value), ex);

        return default(T);
      }
    }

    private VALNEVIK.Huxley.Presentation.API.IEFFlatPresentationContext CreateEfDataContext()
    {
      return DataContextFactory.GetEFFlatContext(CompanyFile);
    }
  }
}
