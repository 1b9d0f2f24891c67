/*
 * Maps a PAccount entity to a RptAccountCustom report account. It copies the chart fields and
 * casts the numeric type codes to the account type enums. IsCredit is derived from the account
 * type through ReportAccountBalanceHelper.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    using VALNEVIK.Huxley.Presentation.Entities.EF;
    using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts;

    internal static class PAccountExtensions
    {
        /// <summary>
        /// Null in gives null out. The casts do not check the codes, so an undefined AcctType value
        /// passes through as an unnamed enum value.
        /// </summary>
        internal static RptAccountCustom ToRptAccountCustom(
            this PAccount account)
        {
            if (account == null)
            {
                return null;
            }
            return new RptAccountCustom
                       {
                           Id = account.RecordID,
                           IsHeader = account.IsHeader,
                           Level = account.ChartLevel,
                           ParentId = account.ParentPtr,
                           AccountDescription = account.AccountDescription,
                           AccountName = account.AccountName,
                           Identifier = account.Identifier,
                           AccountType = (Huxley.API.Entities.AccountType)account.AcctType,
                           SubType = (Huxley.API.Entities.SubAccountType)account.SubAcctType,
                           IsCredit = ReportAccountBalanceHelper.IsCredit((Huxley.API.Entities.AccountType)account.AcctType)
                       };
        }

        /// <summary>
        /// Adds two amount columns to the basic mapping.
        /// </summary>
        internal static RptAccountCustom ToRptAccountCustom(
            this PAccount account,
            decimal? amount01,
            decimal? amount02)
        {
            // When account is null the first overload returns null, so the assignment below throws
            // NullReferenceException.
            var rptAccount = account.ToRptAccountCustom();
            rptAccount.Amount01 = amount01;
            rptAccount.Amount02 = amount02;
            return rptAccount;
        }
    }
}
