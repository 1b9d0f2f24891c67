/*
 * Builds a cash-basis profit and loss list for a company file. Accounts of type 4 and above are
 * loaded from a flat presentation context, and a raw-material account is added to them. Cash
 * transactions are then left-joined to the accounts by record id, giving each account debits minus
 * credits. Detail accounts are flipped in sign when credit-natured, and headers are filled from
 * entries already in the result, deepest level first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.Huxley.API.Core;
using VALNEVIK.Huxley.API.Enums;
using VALNEVIK.Huxley.Presentation.API;
using VALNEVIK.Huxley.PresentationDomain.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.Accounts;
using VALNEVIK.Huxley.Presentation.API.Reporting.Reports.SBE;
using VALNEVIK.Huxley.Presentation.Core;
using VALNEVIK.Huxley.Presentation.Flat.Entities.EF;

namespace VALNEVIK.Huxley.Services.Presentation.Reporting
{
    public partial class PresentationSBEReportsRepository
    {
        private bool _iUseSimplifiedTaxSystem;
        private DateTime? _dateOfEnteringSimplifiedTaxSystem;

        internal PresentationSBEReportsRepository(ICompanyFile companyFile)
        {
            CompanyFile = companyFile;
        }

        private ICompanyFile CompanyFile { get; set; }

        private IEFFlatPresentationContext CreateEFFlatDataContext()
        {
            return DataContextFactory.GetEFFlatContext(CompanyFile);
        }

        internal IEnumerable<IRptProfitAndLossAccrual> GetProfitAndLossCash(DateTime fromDate, DateTime toDate, Period13Options option)
        {
            var returnList = new List<IRptProfitAndLossAccrual>();
            // Transactions are fetched before the context is opened, so they are joined in memory
            // against the loaded accounts.
            var transactions = GetAccountTransactionCash(fromDate, toDate, option);

            using (IEFFlatPresentationContext presentationDataContext = CreateEFFlatDataContext())
            {
                var rptProfitAndLossList = presentationDataContext.GetTable<PFAccount>().Where(a => a.AcctType >= 4).ToList();

                // The extra account takes the record id of the first type 5 account and the
                // highest type 5 identifier.
                PFAccount rawMaterialAccount = CreateRawMaterialAccount(rptProfitAndLossList.Where(a => a.AcctType == 5).FirstOrDefault().RecordID, rptProfitAndLossList.Where(a => a.AcctType == 5).Max(a => a.Identifier));
                rptProfitAndLossList.Add(rawMaterialAccount);

                var data = from a in rptProfitAndLossList
                    join d in transactions on a.RecordID equals d.AccountId into accountDetails
                    from details in accountDetails.DefaultIfEmpty()
                    group new { a, details } by a
                    into groupDetails
                    select new RptProfitAndLossAccrual(groupDetails.Key.RecordID, groupDetails.Key.Identifier, groupDetails.Key.AccountName, (int) groupDetails.Key.AcctType, (int) groupDetails.Key.SubAcctType, (int) groupDetails.Key.ChartLevel, groupDetails.Key.IsHeader, groupDetails.Key.IsVisible, groupDetails.Key.ParentPtr, groupDetails.Key.ReportSubtotal)
                    {
                        // Accounts with no transactions, and null debit or credit amounts, count
                        // as zero; debits of 150 and credits of 40 give a balance of 110.
                        Balance = groupDetails.Sum(i => i.details != null ? i.details.Debit ?? 0 : 0) - groupDetails.Sum(i => i.details != null ? i.details.Credit ?? 0 : 0),
                        Uid = groupDetails.Key.UID,
                    };

                foreach (RptProfitAndLossAccrual account in data.Where(a => !a.IsHeader))
                {
                    // A credit account with 200 credits and no debits comes out of the join as
                    // -200 and is stored as 200.
                    account.Balance = account.IsCredit ? account.Balance * decimal.MinusOne : account.Balance;
                    returnList.Add(account);
                }

                // Deepest headers go first, so a parent header's sum already includes its child
                // headers' subtotals; a header with no children in the list gets zero.
                foreach (RptProfitAndLossAccrual header in data.Where(a => a.IsHeader).OrderByDescending(a => a.Level))
                {
                    header.Balance = returnList.Where(a => a.ParentId == header.Id).Sum(a => a.Balance);
                    returnList.Add(header);
                }

                return returnList;
            }
        }
    }
}
