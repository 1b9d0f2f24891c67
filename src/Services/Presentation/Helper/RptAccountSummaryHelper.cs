/*
 * Provides an extension method that turns a flat account into an RptAccountSummary, casting its
 * stored numeric type and subtype codes to the API enums.
 */
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;


namespace VALNEVIK.Huxley.Services.Presentation.Helper
{
    public static class RptAccountSummaryHelper
    {
        public static RptAccountSummary ToRptAccountSummary(this PFAccount account)
        {
            // A null account yields an empty summary rather than null.
            if (account == null)
            {
                return new RptAccountSummary();
            }

            var rptAccount = new RptAccountSummary
            {
                Id = account.RecordID,
                Identifier = account.Identifier,
                AccountName = account.AccountName,
                AccountDescription = account.AccountDescription,
                AccountType = (VALNEVIK.Huxley.API.Entities.AccountType)account.AcctType,
                IsVisible = account.IsVisible,
                Level = account.ChartLevel,
                SubType = (VALNEVIK.Huxley.API.Entities.SubAccountType)account.SubAcctType,
            };

            return rptAccount;
        }
    }
}
