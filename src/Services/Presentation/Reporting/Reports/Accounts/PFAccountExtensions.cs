/*
 * Maps a PFAccount entity to a RptAccountCustom report account, using the same field mapping as
 * the PAccount version. The numeric type codes are cast to the account type and sub-type enums,
 * and IsCredit is computed from the account type. An overload also sets the two amount columns.
 */
namespace VALNEVIK.Huxley.Services.Presentation.Reporting.Reports.Accounts
{
    using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
    using VALNEVIK.Huxley.PresentationDomain.Reporting.Entities.Accounts;

    internal static class PFAccountExtensions
    {
        /// <summary>
        /// Returns null for a null account. Every other field is copied directly, apart from the
        /// enum casts and the computed IsCredit.
        /// </summary>
        internal static RptAccountCustom ToRptAccountCustom(
            this PFAccount account)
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
        /// Builds on the single-argument mapping and then sets Amount01 and Amount02.
        /// </summary>
        internal static RptAccountCustom ToRptAccountCustom(
            this PFAccount account,
            decimal? amount01,
            decimal? amount02)
        {
            // This null-checks nothing itself: a null account yields null here, and the next line
            // throws.
            var rptAccount = account.ToRptAccountCustom();
            rptAccount.Amount01 = amount01;
            rptAccount.Amount02 = amount02;
            return rptAccount;
        }
    }
}
